/*
 * Models a comparable member reference by declaring type and name.
 */
using System;

namespace Reflector.CodeModel
{
	public interface IMemberReference : IComparable
	{
		IType DeclaringType { get; set; }
		string Name { get; set; }
	}
}
