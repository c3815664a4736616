/*
 * Marks code-model items that carry a settable documentation string.
 */
namespace Reflector.CodeModel
{
	public interface IDocumentationProvider
	{
		string Documentation { get; set; }
	}
}
