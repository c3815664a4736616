using System;

namespace Reflector
{
    /// <summary>
    /// Represents a command bar menu.
    /// </summary>
    public interface ICommandBarMenu : ICommandBarItem, ICommandBar
    {
        /// <summary>
        /// Signals that the menu is about to drop down.
        /// </summary>
        event EventHandler DropDown;
    }
}
