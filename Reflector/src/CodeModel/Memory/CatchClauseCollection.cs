/*
 * Stores catch clauses in a private array that is replaced by a freshly built one on every
 * structural change, so each change copies the whole list. An enumerator obtained earlier keeps
 * walking the old array after such a change, though the indexer setter writes into the current
 * array in place. Lookups go through Array.IndexOf, which matches with Equals, so structurally
 * equal clauses count as the same item.
 */
using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
    public class CatchClauseCollection : ICatchClauseCollection
    {
        /// <summary>
        /// Starts as an empty array rather than null, so Count, CopyTo and enumeration work before
        /// anything is added.
        /// </summary>
        private ICatchClause[] m_items = new ICatchClause[0];

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        public int Count
        {
            get { return m_items.Length; }
        }

        public void CopyTo(Array array, int index)
        {
            Array.Copy(m_items, 0, array, index, m_items.Length);
        }

        public void CopyTo(ICatchClause[] array, int index)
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
            m_items = new ICatchClause[0];
        }

        public void Add(ICatchClause value)
        {
            int length = m_items.Length;
            ICatchClause[] newArray = new ICatchClause[length + 1];
            Array.Copy(m_items, 0, newArray, 0, length);
            newArray[length] = value;
            m_items = newArray;
        }

        /// <summary>
        /// The source collection's CopyTo writes its elements after the existing ones, so they must
        /// be storable in an ICatchClause array.
        /// </summary>
        public void AddRange(ICollection value)
        {
            int length = m_items.Length;
            ICatchClause[] newArray = new ICatchClause[length + value.Count];
            Array.Copy(m_items, 0, newArray, 0, length);
            value.CopyTo(newArray, length);
            m_items = newArray;
        }


        /// <summary>
        /// Removes only the first clause equal to value; a value that is not found leaves the
        /// collection unchanged.
        /// </summary>
        public void Remove(ICatchClause value)
        {
            int index = Array.IndexOf(m_items, value, 0, m_items.Length);
            if (index >= 0)
            {
                this.RemoveAt(index);
            }
        }

        public void RemoveAt(int index)
        {
            ICatchClause[] newArray = new ICatchClause[m_items.Length - 1];
            Array.Copy(m_items, 0, newArray, 0, index);
            Array.Copy(m_items, index + 1, newArray, index, m_items.Length - index - 1);
            m_items = newArray;
        }

        /// <summary>
        /// Example: with [a, b, c], Insert(1, x) copies a, places x at 1, then copies b and c to 2
        /// and 3, giving [a, x, b, c]. An index equal to Count appends, because the second copy is
        /// then skipped.
        /// </summary>
        public void Insert(int index, ICatchClause value)
        {
            ICatchClause[] newArray = new ICatchClause[m_items.Length + 1];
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

        public bool Contains(ICatchClause value)
        {
            return !(Array.IndexOf(m_items, value, 0, m_items.Length) == -1);
        }

        public int IndexOf(ICatchClause value)
        {
            return Array.IndexOf(m_items, value, 0, m_items.Length);
        }
        
        public ICatchClause this[int index]
        {
            get	{ return m_items[index]; }
            set { m_items[index] = value; }
        }
    }
}
