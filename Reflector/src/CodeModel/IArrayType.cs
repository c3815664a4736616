/*
 * Describes an array type by its element type and dimension collection.
 */
using System;
namespace Reflector.CodeModel
{
	public interface IArrayType : IType, IComparable
	{
		IType ElementType { get; set; }
		IArrayDimensionCollection Dimensions { get; }
	}
}
