using System;
using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="IModule"/> objects.
    /// </summary>
    public interface IModuleCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds a module to the end of the collection.
        /// </summary>
        /// <param name="value">The module to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Add(IModule value);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="value">The collection of method modules to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">Exception is thrown when any element of <paramref name="value"/> is not a valid module object.</exception>
        void AddRange(ICollection value);

        /// <summary>
        /// Removes the first occurrence of a module from the collection.
        /// </summary>
        /// <param name="value">The module to remove.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Remove(IModule value);

        /// <summary>
        /// Inserts a module into the collection at the specified location.
        /// </summary>
        /// <param name="value">The module to be inserted.</param>
        /// <param name="index">The location in the collection where you want to add the module.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Insert(int index, IModule value);

        /// <summary>
        /// Removes the module at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the module to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether a method module is in the collection.
        /// </summary>
        /// <param name="value">The module to locate in the collection.</param>
        /// <returns>true if <paramref name="value"/> is found in the collection; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        bool Contains(IModule value);

        /// <summary>
        /// Returns the zero-based index of the specified module in the collection.
        /// </summary>
        /// <param name="value">The module to locate in the collection.</param>
        /// <returns>The zero-based index of the value parameter in the collection. If value is not located in the collection, the return value is -1.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        int IndexOf(IModule value);

        /// <summary>
        /// Gets or sets the module at the specified index.
        /// </summary>
        IModule this[int index] { get; set; }
    }
}
