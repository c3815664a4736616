/*
 * Describes a property as a documented, attributable member that also serves as a property
 * reference, with get and set accessors and an optional initializer expression.
 */
namespace Reflector.CodeModel
{
	public interface IPropertyDeclaration :
		IMemberDeclaration,
		ICustomAttributeProvider,
		IDocumentationProvider,
		IPropertyReference
	{
		IMethodReference SetMethod { get; set; }
		IMethodReference GetMethod { get; set; }
		IExpression Initializer { get; set; }
		bool SpecialName { get; set; }
		bool RuntimeSpecialName { get; set; }
	}
}
