using System.ComponentModel;
using System.Drawing;

namespace Reflector
{
    /// <summary>
    /// Represents an item of a command bar.
    /// </summary>
    public interface ICommandBarItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the item text.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Gets or sets the item image.
        /// </summary>
        Image Image { get; set; }

        /// <summary>
        /// Gets or sets the value attached to the item.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the item is visible.
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the item is enabled.
        /// </summary>
        bool Enabled { get; set; }
    }
}
