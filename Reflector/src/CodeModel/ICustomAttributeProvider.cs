/*
 * Marks code-model items, such as IMethodReturnType, that expose custom attributes.
 */
namespace Reflector.CodeModel
{
	public interface ICustomAttributeProvider
	{
		ICustomAttributeCollection Attributes { get; }
	}
}
