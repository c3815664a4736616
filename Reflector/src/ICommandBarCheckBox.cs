namespace Reflector
{
    /// <summary>
    /// Represents a command bar button that can be checked.
    /// </summary>
    public interface ICommandBarCheckBox : ICommandBarButton
    {
        /// <summary>
        /// Gets or sets a value that indicates whether the check box is checked.
        /// </summary>
        bool Checked { get; set; }
    }
}
