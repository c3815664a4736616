/*
 * Describes a type's full declaration: base type, implemented interfaces, nested types, members,
 * visibility and layout flags, combined with reference, attribute, generic-argument and
 * documentation roles.
 */
namespace Reflector.CodeModel
{
	public interface ITypeDeclaration :
		ITypeReference,
		IType,
		ICustomAttributeProvider,
		IGenericArgumentProvider,
		IDocumentationProvider
	{
		ITypeReference BaseType { get; set; }
		/// <summary>
		/// The member collections have getters only, so callers change their contents through each
		/// collection's own methods instead of replacing the collection.
		/// </summary>
		ITypeReferenceCollection Interfaces { get; }
		ITypeDeclarationCollection NestedTypes { get; }
		IMethodDeclarationCollection Methods { get; }
		IFieldDeclarationCollection Fields { get; }
		IPropertyDeclarationCollection Properties { get; }
		IEventDeclarationCollection Events { get; }
		TypeVisibility Visibility { get; set; }
		bool Interface { get; set; }
		bool Abstract { get; set; }
		bool Sealed { get; set; }
		bool SpecialName { get; set; }
		bool RuntimeSpecialName { get; set; }
		bool BeforeFieldInit { get; set; }
	}
}
