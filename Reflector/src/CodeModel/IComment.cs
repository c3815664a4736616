namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a comment attached to a block of statements.
    /// </summary>
    public interface IComment
    {
        /// <summary>
        /// Gets or sets the comment text.
        /// </summary>
        string Text { get; set; }
    }
}
