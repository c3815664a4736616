using System;
using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="ICatchClause"/> objects.
    /// </summary>
    public interface ICatchClauseCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds a catch clause to the end of the collection.
        /// </summary>
        /// <param name="value">The catch clause to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Add(ICatchClause value);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="value">The array of statements to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">Exception is thrown when any element of <paramref name="value"/> is not a valid catch clause object.</exception>
        void AddRange(ICollection value);

        /// <summary>
        /// Removes the first occurrence of a catch clause from the collection.
        /// </summary>
        /// <param name="value">The catch clause to remove.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Remove(ICatchClause value);

        /// <summary>
        /// Inserts a catch clause into the collection at the specified location.
        /// </summary>
        /// <param name="index">The location in the collection where you want to add the catch clause.</param>
        /// <param name="value">The catch clause to insert.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Insert(int index, ICatchClause value);

        /// <summary>
        /// Removes the catch clause at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the catch clause to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether a catch clause is in the collection.
        /// </summary>
        /// <param name="value">The catch clause to locate in the collection.</param>
        /// <returns>true if <paramref name="value"/> is found in the collection; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        bool Contains(ICatchClause value);

        /// <summary>
        /// Returns the zero-based index of the specified catch clause in the collection.
        /// </summary>
        /// <param name="value">The catch clause to locate in the collection.</param>
        /// <returns>The zero-based index of the value parameter in the collection. If value is not located in the collection, the return value is -1.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        int IndexOf(ICatchClause value);

        /// <summary>
        /// Gets or sets the catch clause at the specified index.
        /// </summary>
        ICatchClause this[int index] { get; set; }
    }
}
