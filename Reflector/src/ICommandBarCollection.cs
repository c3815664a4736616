/*
 * Declares a list of command bars that are either added directly, where Add returns an int, or
 * created by kind as a menu bar, toolbar or context menu, and are looked up by index or
 * identifier.
 */
using System.Collections;

namespace Reflector
{
	public interface ICommandBarCollection : ICollection
	{
		int Add(ICommandBar commandBar);
		ICommandBar AddMenuBar(string identifier);
		ICommandBar AddToolBar(string identifier);
		ICommandBar AddContextMenu(string identifier);
		void Remove(ICommandBar commandBar);
		void RemoveAt(int index);
		void Clear();

		int IndexOf(ICommandBar commandBar);
		bool Contains(ICommandBar commandBar);

		ICommandBar this[int index] { get; }
		ICommandBar this[string identifier] { get; }
	}
}
