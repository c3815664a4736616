/*
 * Exposes the browser's active item and an event for its changes.
 */
using System;

namespace Reflector
{
	public interface IAssemblyBrowser
	{
		event EventHandler ActiveItemChanged;

		object ActiveItem { get; set; }
	}
}
