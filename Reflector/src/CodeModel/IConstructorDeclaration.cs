namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a constructor.
    /// </summary>
    public interface IConstructorDeclaration : IMethodDeclaration
    {
        /// <summary>
        /// Gets or sets the constructor initializer.
        /// </summary>
        IMethodInvokeExpression Initializer { get; set; }
    }
}
