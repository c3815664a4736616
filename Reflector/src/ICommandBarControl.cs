using System;

namespace Reflector
{
    /// <summary>
    /// Represents a command bar item that can be clicked.
    /// </summary>
    public interface ICommandBarControl : ICommandBarItem
    {
        /// <summary>
        /// Signals that the control has been clicked.
        /// </summary>
        event EventHandler Click;

        /// <summary>
        /// Raises the click event of the control.
        /// </summary>
        void PerformClick();
    }
}
