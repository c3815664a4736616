namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a method body.
    /// </summary>
    public interface IMethodBody
    {
        /// <summary>
        /// Gets or sets the maximum stack size for the method.
        /// </summary>
        int MaxStack { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether local variables should be initialized.
        /// </summary>
        bool InitializeLocalVariables { get; set; }

        /// <summary>
        /// Gets the collection of local variables.
        /// </summary>
        IVariableDeclarationCollection LocalVariables { get; }

        /// <summary>
        /// Gets the collection of exception handlers.
        /// </summary>
        IExceptionHandlerCollection ExceptionHandlers { get; }

        /// <summary>
        /// Gets the collection of instructions.
        /// </summary>
        IInstructionCollection Instructions { get; }
    }
}
