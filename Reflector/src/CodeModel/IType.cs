using System;

namespace Reflector.CodeModel
{
	/// <summary>
	/// Any type the code model can name: a reference, an array, a pointer, a generic argument and
	/// so on.
	/// </summary>
	public interface IType : IComparable
	{
	}
}
