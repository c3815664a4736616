/*
 * Describes a target language by name, file extension and translate flag, and supplies writers.
 */
namespace Reflector.CodeModel
{
	public interface ILanguage
	{
		ILanguageWriter GetWriter(IFormatter formatter, ILanguageWriterConfiguration configuration);
		
		string Name { get; }
		string FileExtension { get; }
		bool Translate { get; }
	}
}
