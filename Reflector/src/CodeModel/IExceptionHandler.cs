namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents an excetpion handler (try-catch-finally).
    /// </summary>
    public interface IExceptionHandler
    {
        /// <summary>
        /// Gets or sets the exception handler type.
        /// </summary>
        ExceptionHandlerType Type { get; set; }

        /// <summary>
        /// Gets or sets the try block offset.
        /// </summary>
        int TryOffset { get; set; }

        /// <summary>
        /// Gets or sets the try block length.
        /// </summary>
        int TryLength { get; set; }

        /// <summary>
        /// Gets or sets the catch or filter block offset.
        /// </summary>
        int HandlerOffset { get; set; }

        /// <summary>
        /// Gets or sets the catch or filter block length.
        /// </summary>
        int HandlerLength { get; set; }

        /// <summary>
        /// Gets or sets the filter offset.
        /// </summary>
        int FilterOffset { get; set; }

        /// <summary>
        /// Gets or sets the catch type.
        /// </summary>
        IType CatchType { get; set; }
    }
}
