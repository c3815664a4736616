using System;
using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="IFieldDeclaration"/> objects.
    /// </summary>
    public interface IFieldDeclarationCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds a field declaration to the end of the collection.
        /// </summary>
        /// <param name="fieldDeclaration">The field declaration to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="fieldDeclaration"/> is <b>null</b>.</exception>
        void Add(IFieldDeclaration fieldDeclaration);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="fieldDeclarations">The collection of field declarations to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="fieldDeclarations"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">Exception is thrown when any element of <paramref name="fieldDeclarations"/> is not a valid field declaration object.</exception>
        void AddRange(ICollection fieldDeclarations);

        /// <summary>
        /// Removes the first occurrence of a field declaration from the collection.
        /// </summary>
        /// <param name="fieldDeclaration">The field declaration to remove.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="fieldDeclaration"/> is <b>null</b>.</exception>
        void Remove(IFieldDeclaration fieldDeclaration);

        /// <summary>
        /// Inserts a field declaration into the collection at the specified location.
        /// </summary>
        /// <param name="fieldDeclaration">The field declaration to be inserted.</param>
        /// <param name="index">The location in the collection where you want to add the field declaration.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="fieldDeclaration"/> is <b>null</b>.</exception>
        void Insert(int index, IFieldDeclaration fieldDeclaration);

        /// <summary>
        /// Removes the field declaration at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the field declaration to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether a field declaration is in the collection.
        /// </summary>
        /// <param name="fieldDeclaration">The field declaration to locate in the collection.</param>
        /// <returns>true if <paramref name="fieldDeclaration"/> is found in the collection; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="fieldDeclaration"/> is <b>null</b>.</exception>
        bool Contains(IFieldDeclaration fieldDeclaration);

        /// <summary>
        /// Returns the zero-based index of the specified field declaration in the collection.
        /// </summary>
        /// <param name="fieldDeclaration">The field declaration to locate in the collection.</param>
        /// <returns>The zero-based index of the fieldDeclaration parameter in the collection. If fieldDeclaration is not located in the collection, the return value is -1.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="fieldDeclaration"/> is <b>null</b>.</exception>
        int IndexOf(IFieldDeclaration fieldDeclaration);

        /// <summary>
        /// Gets or sets the field declaration at the specified index.
        /// </summary>
        IFieldDeclaration this[int index] { get; set; }
    }
}
