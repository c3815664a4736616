/*
 * Models a generic argument by owner and position, which resolves to a type.
 */
using System;

namespace Reflector.CodeModel
{
	public interface IGenericArgument : IType, IComparable
	{
		IGenericArgumentProvider Owner { get; set; }
		int Position { get; set; }
		IType Resolve();
	}
}
