namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents an assembly reference with a location.
    /// </summary>
    public interface IAssemblyLocation : IAssemblyReference, System.IComparable
    {
        /// <summary>
        /// Gets or sets the assembly location.
        /// </summary>
        string Location { get; set; }
    }
}
