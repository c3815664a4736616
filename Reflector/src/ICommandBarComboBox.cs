using System.Windows.Forms;

namespace Reflector
{
    /// <summary>
    /// Represents a command bar combo box.
    /// </summary>
    public interface ICommandBarComboBox : ICommandBarControl
    {
        /// <summary>
        /// Gets the hosted combo box.
        /// </summary>
        ComboBox ComboBox { get; }
    }
}
