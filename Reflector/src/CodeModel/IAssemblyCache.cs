namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a local cache of assemblies.
    /// </summary>
    public interface IAssemblyCache
    {
        /// <summary>
        /// Gets the location of an assembly.
        /// </summary>
        /// <param name="value">The reference to the assembly.</param>
        /// <param name="localPath">The path where to look for the assembly.</param>
        /// <returns>The location of the assembly, or <b>null</b> whenever is not found.</returns>
        string QueryLocation(IAssemblyReference value, string localPath);

        /// <summary>
        /// Gets the collection of assemblies.
        /// </summary>
        IAssemblyLocationCollection Assemblies { get; }

        /// <summary>
        /// Gets the collection of directories.
        /// </summary>
        IStringCollection Directories { get; }
    }
}
