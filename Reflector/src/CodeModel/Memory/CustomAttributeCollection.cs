using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
    /// <summary>
    /// Array-backed list that is rebuilt on each Add, Insert, Remove or Clear. Enumerators obtained
    /// before such a change keep the old array, while the indexer setter writes into the current
    /// one.
    /// </summary>
    public class CustomAttributeCollection : ICustomAttributeCollection
    {
        private ICustomAttribute[] m_value = new ICustomAttribute[0];

        public IEnumerator GetEnumerator()
        {
            return m_value.GetEnumerator();
        }

        public int Count
        {
            get { return m_value.Length; }
        }

        public void CopyTo(Array array, int index)
        {
            Array.Copy(m_value, 0, array, index, m_value.Length);
        }

        public void CopyTo(ICustomAttribute[] array, int index)
        {
            Array.Copy(m_value, 0, array, index, m_value.Length);
        }

        /// <summary>
        /// Not synchronized. SyncRoot returns this for callers that lock externally.
        /// </summary>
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
            m_value = new ICustomAttribute[0];
        }

        public void Add(ICustomAttribute value)
        {
            int length = m_value.Length;
            ICustomAttribute[] newArray = new ICustomAttribute[length + 1];
            Array.Copy(m_value, 0, newArray, 0, length);
            newArray[length] = value;
            m_value = newArray;
        }

        public void AddRange(ICollection value)
        {
            int length = m_value.Length;
            // All items in value must be ICustomAttribute to fit the typed array. An empty value
            // leaves the contents unchanged but still allocates a new array.
            ICustomAttribute[] newArray = new ICustomAttribute[length + value.Count];
            Array.Copy(m_value, 0, newArray, 0, length);
            value.CopyTo(newArray, length);
            m_value = newArray;
        }
        
        public void Remove(ICustomAttribute value)
        {
            // Array.IndexOf relies on Equals, and CustomAttribute keeps reference equality. Only
            // the same instance is found here and in Contains and IndexOf.
            int index = Array.IndexOf(m_value, value, 0, m_value.Length);
            if (index >= 0)
            {
                this.RemoveAt(index);
            }
        }

        public void RemoveAt(int index)
        {
            // Requires 0 <= index < Count. On an empty collection the length becomes -1 and the
            // allocation throws.
            ICustomAttribute[] newArray = new ICustomAttribute[m_value.Length - 1];
            Array.Copy(m_value, 0, newArray, 0, index);
            Array.Copy(m_value, index + 1, newArray, index, m_value.Length - index - 1);
            m_value = newArray;
        }

        public void Insert(int index, ICustomAttribute value)
        {
            // Accepts index up to Count. For example, index 2 on two items copies both and
            // appends, skipping the second copy.
            ICustomAttribute[] newArray = new ICustomAttribute[m_value.Length + 1];
            if (index > 0)
            {
                Array.Copy(m_value, 0, newArray, 0, index);
            }
            newArray[index] = value;
            if (m_value.Length - index > 0)
            {
                Array.Copy(m_value, index, newArray, index + 1, m_value.Length - index);
            }
            m_value = newArray;
        }

        public bool Contains(ICustomAttribute value)
        {
            return !(Array.IndexOf(m_value, value, 0, m_value.Length) == -1);
        }

        public int IndexOf(ICustomAttribute value)
        {
            return Array.IndexOf(m_value, value, 0, m_value.Length);
        }
        
        public ICustomAttribute this[int index]
        {
            get	{ return m_value[index]; }
            set { m_value[index] = value; }
        }
    }
}
