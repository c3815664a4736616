/*
 * Holds an ordered list of IModule values in a private array that is replaced, not grown, by every
 * Add, AddRange, Insert, Remove, RemoveAt and Clear: each builds a new array of the new size and
 * copies the kept elements into it. Contains, IndexOf and Remove find elements through
 * Array.IndexOf, so they match by Equals and not by reference. An enumerator taken before such a
 * change keeps walking the old array, while the indexer setter writes into the current array in
 * place.
 */
using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
    public class ModuleCollection : IModuleCollection
    {
        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        public int Count
        {
            get { return this.items.Length; }
        }

        public void CopyTo(Array array, int index)
        {
            Array.Copy(this.items, 0, array, index, this.items.Length);
        }

        public void CopyTo(IModule[] array, int index)
        {
            Array.Copy(this.items, 0, array, index, this.items.Length);
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public void Clear()
        {
            this.items = new IModule[0];
        }

        public void Add(IModule value)
        {
            int length = this.items.Length;
            // Example: with 2 items a 3-slot array is made, both items are copied to slots 0 and
            // 1, and the new value goes into slot 2.
            IModule[] tempItems = new IModule[length + 1];
            Array.Copy(this.items, 0, tempItems, 0, length);
            tempItems[length] = value;
            this.items = tempItems;
        }

        public void AddRange(ICollection value)
        {
            int length = this.items.Length;
            IModule[] tempItems = new IModule[length + value.Count];
            Array.Copy(this.items, 0, tempItems, 0, length);
            // The source collection's own CopyTo fills the slots after the existing items; an
            // empty source still swaps in a fresh array of the same length.
            value.CopyTo(tempItems, length);
            this.items = tempItems;
        }

        public void Remove(IModule value)
        {
            // Only the first element that compares equal is removed; when none does, the array is
            // left untouched.
            int index = Array.IndexOf(this.items, value, 0, this.items.Length);
            if (index >= 0)
                this.RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            // Example: removing index 1 from A, B, C copies A into slot 0, then copies the one
            // element C from slot 2 into slot 1, giving A, C.
            IModule[] tempItems = new IModule[this.items.Length - 1];
            Array.Copy(this.items, 0, tempItems, 0, index);
            Array.Copy(this.items, index + 1, tempItems, index, this.items.Length - index - 1);
            this.items = tempItems;
        }

        public void Insert(int index, IModule value)
        {
            // Example: inserting X at 1 into A, B, C copies A, places X in slot 1 and shifts B and
            // C to slots 2 and 3; at index equal to Count the second copy is skipped, so X is
            // appended.
            IModule[] tempItems = new IModule[this.items.Length + 1];
            if (index > 0)
                Array.Copy(this.items, 0, tempItems, 0, index);
            tempItems[index] = value;
            if ((this.items.Length - index) > 0)
                Array.Copy(this.items, index, tempItems, index + 1, this.items.Length - index);
            this.items = tempItems;
        }

        public bool Contains(IModule value)
        {
            return (Array.IndexOf(this.items, value, 0, this.items.Length) != (-1));
        }

        public int IndexOf(IModule value)
        {
            return Array.IndexOf(this.items, value, 0, this.items.Length);
        }

        public IModule this[int index]
        {
            get { return items[index]; }
            set { this.items[index] = value; }
        }

        /// <summary>
        /// Starts as an empty array rather than null, so Count, enumeration and the copy steps work
        /// before anything is added.
        /// </summary>
        IModule[] items = new IModule[0];
    }
}
