using System;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a code module.
    /// </summary>
    public interface IModule : IModuleReference, ICustomAttributeProvider
    {
        /// <summary>
        /// Gets or sets the parent assembly.
        /// </summary>
        IAssembly Assembly { get; set; }

        /// <summary>
        /// Gets or sets the module full file path.
        /// </summary>
        string Location { get; set; }

        /// <summary>
        /// Gets or sets the version identifier of the module.
        /// </summary>
        Guid Version { get; set; }

        /// <summary>
        /// Gets or sets the version of the runtime for this module.
        /// </summary>
        string TargetRuntimeVersion { get; set; }

        /// <summary>
        /// Gets the collection of types.
        /// </summary>
        ITypeDeclarationCollection Types { get; }

        /// <summary>
        /// Gets the collection of referenced assemblies.
        /// </summary>
        IAssemblyReferenceCollection AssemblyReferences { get; }

        /// <summary>
        /// Gets the collection of referenced modules.
        /// </summary>
        IModuleReferenceCollection ModuleReferences { get; }

        /// <summary>
        /// Gets the collection of unmanaged resources.
        /// </summary>
        IUnmanagedResourceCollection UnmanagedResources { get; }
    }

}
