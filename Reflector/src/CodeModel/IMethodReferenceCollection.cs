using System;
using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="IMethodReference"/> objects.
    /// </summary>
    public interface IMethodReferenceCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds a method reference to the end of the collection.
        /// </summary>
        /// <param name="value">The method reference to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Add(IMethodReference value);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="value">The collection of referemces to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">Exception is thrown when any element of <paramref name="value"/> is not a valid method reference object.</exception>
        void AddRange(ICollection value);

        /// <summary>
        /// Removes the first occurrence of a method reference from the collection.
        /// </summary>
        /// <param name="value">The method reference to remove.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Remove(IMethodReference value);

        /// <summary>
        /// Inserts a method reference into the collection at the specified location.
        /// </summary>
        /// <param name="value">The method reference to be inserted.</param>
        /// <param name="index">The location in the collection where you want to add the method reference.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Insert(int index, IMethodReference value);

        /// <summary>
        /// Removes the method reference object at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the method reference to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether a method reference is in the collection.
        /// </summary>
        /// <param name="value">The method reference to locate in the collection.</param>
        /// <returns>true if <paramref name="value"/> is found in the collection; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        bool Contains(IMethodReference value);

        /// <summary>
        /// Returns the zero-based index of the specified method reference in the collection.
        /// </summary>
        /// <param name="value">The method reference to locate in the collection.</param>
        /// <returns>The zero-based index of the value parameter in the collection. If value is not located in the collection, the return value is -1.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        int IndexOf(IMethodReference value);

        /// <summary>
        /// Gets or sets the method reference at the specified index.
        /// </summary>
        IMethodReference this[int index] { get; set; }
    }
}
