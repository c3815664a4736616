/*
 * Supplies visibility settings and named string options to language writers.
 */
namespace Reflector.CodeModel
{
	public interface ILanguageWriterConfiguration
	{
		IVisibilityConfiguration Visibility { get; }
		
		string this[string name] { get; }
	}
}
