using Reflector.CodeModel;
using System.Collections;

namespace Reflector
{
    /// <summary>
    /// Represents a collection of available languages.
    /// </summary>
    public interface ILanguageCollection : ICollection
    {
        /// <summary>
        /// Gets the available language at a given index.
        /// </summary>
        ILanguage this[int index] { get; }
    }
}
