using System.Windows.Forms;

namespace Reflector
{
    /// <summary>
    /// Represents a command bar button.
    /// </summary>
    public interface ICommandBarButton : ICommandBarControl
    {
        /// <summary>
        /// Gets or sets the keyboard shortcut of the button.
        /// </summary>
        Keys KeyBinding { get; set; }
    }
}
