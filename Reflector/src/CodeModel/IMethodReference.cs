namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a reference to a method.
    /// </summary>
    public interface IMethodReference : IMemberReference, IMethodSignature, IGenericArgumentProvider
    {
        /// <summary>
        /// Resolves a method reference to the actual method declaration.
        /// </summary>
        /// <returns>The method declaration that the method reference actually refers to.</returns>
        IMethodDeclaration Resolve();

        /// <summary>
        /// Gets or sets the generic declaration.
        /// </summary>
        IMethodReference GenericMethod { get; set; }
    }
}
