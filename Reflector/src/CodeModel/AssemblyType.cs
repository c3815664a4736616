/*
 * Enumerates assembly kinds: none, console, application or library.
 */
namespace Reflector.CodeModel
{
	public enum AssemblyType
	{
		None,
		Console,
		Application,
		Library
	}
}
