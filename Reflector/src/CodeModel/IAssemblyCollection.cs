using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="IAssembly"/> objects.
    /// </summary>
    public interface IAssemblyCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds an assembly to the end of the collection.
        /// </summary>
        /// <param name="value">The assembly to be added.</param>
        void Add(IAssembly value);

        /// <summary>
        /// Removes the first occurrence of an assembly from the collection.
        /// </summary>
        /// <param name="value">The assembly to remove.</param>
        void Remove(IAssembly value);

        /// <summary>
        /// Inserts an assembly into the collection at the specified location.
        /// </summary>
        /// <param name="index">The location in the collection where you want to add the assembly.</param>
        /// <param name="value">The assembly to insert.</param>
        void Insert(int index, IAssembly value);

        /// <summary>
        /// Removes the assembly at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the assembly to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether an assembly is in the collection.
        /// </summary>
        /// <param name="value">The assembly to locate in the collection.</param>
        /// <returns>true if <paramref name="value"/> is found in the collection; otherwise, false.</returns>
        bool Contains(IAssembly value);

        /// <summary>
        /// Returns the zero-based index of the specified assembly in the collection.
        /// </summary>
        /// <param name="value">The assembly to locate in the collection.</param>
        /// <returns>The zero-based index of the value parameter in the collection. If value is not located in the collection, the return value is -1.</returns>
        int IndexOf(IAssembly value);

        /// <summary>
        /// Gets or sets the assembly at the specified index.
        /// </summary>
        IAssembly this[int index] { get; set; }
    }
}
