namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents an array dimension which can have finite lower or/and upper bounds.
    /// </summary>
    public interface IArrayDimension
    {
        /// <summary>
        /// Gets or sets the dimension lower bound.
        /// </summary>
        int LowerBound { get; set; }

        /// <summary>
        /// Gets or sets the dimension upper bound.
        /// </summary>
        int UpperBound { get; set; }
    }
}
