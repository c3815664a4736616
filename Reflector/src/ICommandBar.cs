/*
 * Describes a command bar by its identifier and item collection.
 */
namespace Reflector
{
	public interface ICommandBar
	{
		string Identifier { get; set; }
		ICommandBarItemCollection Items { get; }
	}
}
