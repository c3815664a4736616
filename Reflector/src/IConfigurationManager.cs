/*
 * Looks up configuration objects by name through a string indexer.
 */
namespace Reflector
{
	public interface IConfigurationManager
	{
		IConfiguration this[string name] { get; }
	}
}
