using System;
using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="IMethodDeclaration"/> objects.
    /// </summary>
    public interface IMethodDeclarationCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds a method declaration to the end of the collection.
        /// </summary>
        /// <param name="value">The method declaration to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Add(IMethodDeclaration value);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="value">The collection of method declarations to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">Exception is thrown when any element of <paramref name="value"/> is not a valid method declaration object.</exception>
        void AddRange(ICollection value);

        /// <summary>
        /// Removes the first occurrence of a method declaration from the collection.
        /// </summary>
        /// <param name="value">The method declaration to remove.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Remove(IMethodDeclaration value);

        /// <summary>
        /// Inserts a method declaration into the collection at the specified location.
        /// </summary>
        /// <param name="value">The method declaration to be inserted.</param>
        /// <param name="index">The location in the collection where you want to add the method declaration.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Insert(int index, IMethodDeclaration value);

        /// <summary>
        /// Removes the method declaration object at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the method declaration to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether a method declaration is in the collection.
        /// </summary>
        /// <param name="value">The method declaration to locate in the collection.</param>
        /// <returns>true if <paramref name="value"/> is found in the collection; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        bool Contains(IMethodDeclaration value);

        /// <summary>
        /// Returns the zero-based index of the specified method declaration in the collection.
        /// </summary>
        /// <param name="value">The method declaration to locate in the collection.</param>
        /// <returns>The zero-based index of the value parameter in the collection. If value is not located in the collection, the return value is -1.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        int IndexOf(IMethodDeclaration value);

        /// <summary>
        /// Gets or sets the method declaration at the specified index.
        /// </summary>
        IMethodDeclaration this[int index] { get; set; }
    }
}
