/*
 * Keeps custom attributes in a private array that Add, AddRange, Insert, a successful Remove,
 * RemoveAt and Clear each swap for a newly built one, so every change copies the whole list.
 * Enumerators taken before a change go on walking the old array, and only the indexer setter
 * writes into the live array. The search methods use Array.IndexOf, which compares items with
 * their Equals.
 */
using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
    public class CustomAttributeCollection : ICustomAttributeCollection
    {
        /// <summary>
        /// An empty array, never null, lets Count, CopyTo and enumeration run on a new collection.
        /// </summary>
        private ICustomAttribute[] m_items = new ICustomAttribute[0];

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        public int Count
        {
            get { return m_items.Length; }
        }

        /// <summary>
        /// Copies every item into array starting at index, so the destination needs room for Count
        /// items from that position.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            Array.Copy(m_items, 0, array, index, m_items.Length);
        }

        public void CopyTo(ICustomAttribute[] array, int index)
        {
            Array.Copy(m_items, 0, array, index, m_items.Length);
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
            m_items = new ICustomAttribute[0];
        }

        public void Add(ICustomAttribute value)
        {
            int length = m_items.Length;
            ICustomAttribute[] newArray = new ICustomAttribute[length + 1];
            Array.Copy(m_items, 0, newArray, 0, length);
            newArray[length] = value;
            m_items = newArray;
        }

        public void AddRange(ICollection value)
        {
            int length = m_items.Length;
            ICustomAttribute[] newArray = new ICustomAttribute[length + value.Count];
            Array.Copy(m_items, 0, newArray, 0, length);
            value.CopyTo(newArray, length);
            m_items = newArray;
        }
        
        /// <summary>
        /// Only the first matching attribute is taken out; a value that is not found is ignored.
        /// </summary>
        public void Remove(ICustomAttribute value)
        {
            int index = Array.IndexOf(m_items, value, 0, m_items.Length);
            if (index >= 0)
            {
                this.RemoveAt(index);
            }
        }

        /// <summary>
        /// Example: removing index 1 from [a, b, c] copies a, then copies the 3 - 1 - 1 = 1 item
        /// after it, giving [a, c].
        /// </summary>
        public void RemoveAt(int index)
        {
            ICustomAttribute[] newArray = new ICustomAttribute[m_items.Length - 1];
            Array.Copy(m_items, 0, newArray, 0, index);
            Array.Copy(m_items, index + 1, newArray, index, m_items.Length - index - 1);
            m_items = newArray;
        }

        /// <summary>
        /// index may range from 0 to Count. At Count the first copy takes every existing item and
        /// the second copy is skipped, which appends value.
        /// </summary>
        public void Insert(int index, ICustomAttribute value)
        {
            ICustomAttribute[] newArray = new ICustomAttribute[m_items.Length + 1];
            if (index > 0)
            {
                Array.Copy(m_items, 0, newArray, 0, index);
            }
            newArray[index] = value;
            if (m_items.Length - index > 0)
            {
                Array.Copy(m_items, index, newArray, index + 1, m_items.Length - index);
            }
            m_items = newArray;
        }

        public bool Contains(ICustomAttribute value)
        {
            return !(Array.IndexOf(m_items, value, 0, m_items.Length) == -1);
        }

        public int IndexOf(ICustomAttribute value)
        {
            return Array.IndexOf(m_items, value, 0, m_items.Length);
        }
        
        public ICustomAttribute this[int index]
        {
            get	{ return m_items[index]; }
            set { m_items[index] = value; }
        }
    }
}
