namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a statement that makes the control flow jump to the statement attached to a specific label.
    /// </summary>
    public interface IGotoStatement : IStatement
    {
        /// <summary>
        /// Gets or sets the name of the label.
        /// </summary>
        string Name { get; set; }
    }
}
