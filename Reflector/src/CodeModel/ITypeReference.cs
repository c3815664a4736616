/*
 * Names a type by namespace and name; Resolve yields its declaration, and IComparable makes
 * references sortable.
 */
using System;

namespace Reflector.CodeModel
{
	public interface ITypeReference : IType, IGenericArgumentProvider, IComparable
	{
		ITypeDeclaration Resolve();
		object Owner { get; set; }
		string Name { get; set; }
		string Namespace { get; set; }
		ITypeReference GenericType { get; set; }
	}
}
