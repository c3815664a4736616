namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a method instruction.
    /// </summary>
    public interface IInstruction
    {
        /// <summary>
        /// Gets or sets the byte offset.
        /// </summary>
        int Offset { get; set; }

        /// <summary>
        /// Gets or sets the instruction code (IL instruction).
        /// </summary>
        int Code { get; set; }

        /// <summary>
        /// Gets or sets the instruction value.
        /// </summary>
        object Value { get; set; }
    }
}
