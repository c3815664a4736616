namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents an object that compares assembly references.
    /// </summary>
    public interface IAssemblyComparer
    {
        /// <summary>
        /// Determines whether two assembly references are equal.
        /// </summary>
        /// <param name="assemblyReference1">The first assembly reference.</param>
        /// <param name="assemblyReference2">The second assembly reference.</param>
        /// <returns>true if the references are equal; otherwise, false.</returns>
        bool Equals(IAssemblyReference assemblyReference1, IAssemblyReference assemblyReference2);
    }
}
