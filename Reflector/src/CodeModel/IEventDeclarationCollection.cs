using System;
using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="IEventDeclaration"/> objects.
    /// </summary>
    public interface IEventDeclarationCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds an event declaration to the end of the collection.
        /// </summary>
        /// <param name="value">The event declaration to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Add(IEventDeclaration value);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="value">The collection of event declarations to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">Exception is thrown when any element of <paramref name="value"/> is not a valid event declaration object.</exception>
        void AddRange(ICollection value);

        /// <summary>
        /// Removes the first occurrence of an event declaration from the collection.
        /// </summary>
        /// <param name="value">The event declaration to remove.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Remove(IEventDeclaration value);

        /// <summary>
        /// Inserts a event declaration into the collection at the specified location.
        /// </summary>
        /// <param name="index">The location in the collection where you want to add the event declaration.</param>
        /// <param name="value">The event declaration to insert.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Insert(int index, IEventDeclaration value);

        /// <summary>
        /// Removes the event declaration at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the event declaration to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether an event decoration is in the collection.
        /// </summary>
        /// <param name="value">The event declaration to locate in the collection.</param>
        /// <returns>true if <paramref name="value"/> is found in the collection; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        bool Contains(IEventDeclaration value);

        /// <summary>
        /// Returns the zero-based index of the specified event decoration in the collection.
        /// </summary>
        /// <param name="value">The event declaration to locate in the collection.</param>
        /// <returns>The zero-based index of the value parameter in the collection. If value is not located in the collection, the return value is -1.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        int IndexOf(IEventDeclaration value);

        /// <summary>
        /// Gets or sets the event declaration at the specified index.
        /// </summary>
        IEventDeclaration this[int index] { get; set; }
    }
}
