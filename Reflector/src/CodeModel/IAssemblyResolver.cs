namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents an object that resolves assemblies.
    /// </summary>
    public interface IAssemblyResolver
    {
        /// <summary>
        /// Resolves an assembly reference.
        /// </summary>
        /// <param name="value">The reference to the assembly to be resolved.</param>
        /// <param name="localPath">The local path where the resolver looks to locate assemblies. It can be an empty string or a valid local file path.</param>
        /// <returns>The resolved assembly, otherwise <b>null</b>.</returns>       
        IAssembly Resolve(IAssemblyReference value, string localPath);
    }
}
