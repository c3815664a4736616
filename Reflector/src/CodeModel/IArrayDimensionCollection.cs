using System;
using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="IArrayDimension"/> objects.
    /// </summary>
    public interface IArrayDimensionCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds an array dimension to the end of the collection.
        /// </summary>
        /// <param name="value">The array dimension to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Add(IArrayDimension value);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="value">The array of dimensions to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">Exception is thrown when any element of <paramref name="value"/> is not a valid array dimension object.</exception>
        void AddRange(ICollection value);

        /// <summary>
        /// Removes the first occurrence of an array dimension from the collection.
        /// </summary>
        /// <param name="value">The array dimension to remove.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Remove(IArrayDimension value);

        /// <summary>
        /// Inserts an array dimension into the collection at the specified location.
        /// </summary>
        /// <param name="index">The location in the collection where you want to add the statement.</param>
        /// <param name="value">The array dimension to insert.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Insert(int index, IArrayDimension value);

        /// <summary>
        /// Removes the array dimension at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the array dimension to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether an array dimension is in the collection.
        /// </summary>
        /// <param name="value">The array dimension to locate in the collection.</param>
        /// <returns>true if <paramref name="value"/> is found in the collection; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        bool Contains(IArrayDimension value);

        /// <summary>
        /// Returns the zero-based index of the specified object in the collection.
        /// </summary>
        /// <param name="value">The object to locate in the collection.</param>
        /// <returns>The zero-based index of the value parameter in the collection. If value is not located in the collection, the return value is -1.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        int IndexOf(IArrayDimension value);

        /// <summary>
        /// Gets or sets the array dimension at the specified index.
        /// </summary>
        IArrayDimension this[int index] { get; set; }
    }
}
