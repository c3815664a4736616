using System;
using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="IExceptionHandler"/> options.
    /// </summary>
    public interface IExceptionHandlerCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds an exception handler object to the end of the collection.
        /// </summary>
        /// <param name="value">The exception handler object to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Add(IExceptionHandler value);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="values">The array of exceptions handlers to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="values"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">Exception is thrown when any element of <paramref name="values"/> is not a valid exception handler object.</exception>
        void AddRange(ICollection values);

        /// <summary>
        /// Removes the first occurrence of an exception handler object from the collection.
        /// </summary>
        /// <param name="value">The exception option to remove.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Remove(IExceptionHandler value);

        /// <summary>
        /// Inserts an exception handler into the collection at the specified location.
        /// </summary>
        /// <param name="value">The exception handler to be inserted.</param>
        /// <param name="index">The location in the collection where you want to add the option.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Insert(int index, IExceptionHandler value);

        /// <summary>
        /// Removes the exception handler at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the option to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether an exception handler is in the collection.
        /// </summary>
        /// <param name="value">The exception handler to locate in the collection.</param>
        /// <returns>true if <paramref name="value"/> is found in the collection; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        bool Contains(IExceptionHandler value);

        /// <summary>
        /// Returns the zero-based index of the specified exception handler in the collection.
        /// </summary>
        /// <param name="value">The exception handler to locate in the collection.</param>
        /// <returns>The zero-based index of the value parameter in the collection. If value is not located in the collection, the return value is -1.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        int IndexOf(IExceptionHandler value);

        /// <summary>
        /// Gets or sets the exception handler at the specified index.
        /// </summary>
        IExceptionHandler this[int index] { get; set; }
    }
}
