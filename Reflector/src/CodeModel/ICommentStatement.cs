namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a block of statements with a comment attached.
    /// </summary>
    public interface ICommentStatement : IStatement
    {
        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        IComment Comment { get; set; }
    }
}
