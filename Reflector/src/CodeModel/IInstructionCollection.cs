using System;
using System.Collections;

namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a collection of <see cref="IInstruction"/> values.
    /// </summary>
    public interface IInstructionCollection : ICollection
    {
        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Adds an instruction value to the end of the collection.
        /// </summary>
        /// <param name="value">The instruction value to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Add(IInstruction value);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="values">The array of instructions to be added.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="values"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">Exception is thrown when any element of <paramref name="values"/> is not a valid instruction value.</exception>
        void AddRange(ICollection values);

        /// <summary>
        ///  Removes the first occurrence of an instruction value from the collection.
        /// </summary>
        /// <param name="value">The instruction to remove.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Remove(IInstruction value);

        /// <summary>
        /// Inserts an instruction value into the collection at the specified location.
        /// </summary>
        /// <param name="value">The instruction value to be inserted.</param>
        /// <param name="index">The location in the collection where you want to add the instruction value.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        void Insert(int index, IInstruction value);

        /// <summary>
        /// Removes the instruction value at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the instruction value to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Determines whether an instruction value is in the collection.
        /// </summary>
        /// <param name="value">The instruction value locate in the collection.</param>
        /// <returns>true if <paramref name="value"/> is found in the collection; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        bool Contains(IInstruction value);

        /// <summary>
        /// Returns the zero-based index of the specified instruction value in the collection.
        /// </summary>
        /// <param name="value">The instruction value to locate in the collection.</param>
        /// <returns>The zero-based index of the value parameter in the collection. If value is not located in the collection, the return value is -1.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="value"/> is <b>null</b>.</exception>
        int IndexOf(IInstruction value);

        /// <summary>
        /// Gets or sets the instruction value at the specified index.
        /// </summary>
        IInstruction this[int index] { get; set; }
    }
}
