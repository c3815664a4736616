namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents an assembly.
    /// </summary>
    public interface IAssembly : IAssemblyLocation, ICustomAttributeProvider
    {
        /// <summary>
        /// Gets or sets the assembly manager.
        /// </summary>
        IAssemblyManager AssemblyManager { get; set; }

        /// <summary>
        /// Gets or sets the hash algorithm.
        /// </summary>
        HashAlgorithm HashAlgorithm { get; set; }

        /// <summary>
        /// Gets or sets the assembly type.
        /// </summary>
        AssemblyType Type { get; set; }

        /// <summary>
        /// Gets or sets the assembly entry point method.
        /// </summary>
        IMethodDeclaration EntryPoint { get; set; }

        /// <summary>
        /// Gets the collection of modules.
        /// </summary>
        IModuleCollection Modules { get; }

        /// <summary>
        /// Gets the collection of resources.
        /// </summary>
        IResourceCollection Resources { get; }

        /// <summary>
        /// Gets the assembly status.
        /// </summary>
        string Status { get; }
    }
}
