/*
 * Keeps method references in an array that each change replaces with a new, resized copy, so an
 * enumerator taken earlier still walks the old array. Add, AddRange, Insert and RemoveAt each
 * allocate an array of the new length and copy the kept items across. Lookups use Array.IndexOf,
 * which calls Equals, so for MethodReference items a match is decided by
 * CodeModelComparison.AreEqual rather than by identity.
 */
using System;
using System.Collections;
using Reflector.Text;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	public class MethodReferenceCollection : IMethodReferenceCollection, ICollection, IEnumerable
	{
		/// <summary>
		/// Starts as an empty array rather than null, so Count and enumeration work before any Add.
		/// </summary>
		private IMethodReference[] items = new IMethodReference[0];

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public int Count
		{
			get { return items.Length; }
		}
		public void CopyTo(System.Array array, int index)
		{
			Array.Copy(items, 0, array, index, items.Length);
		}
		public void CopyTo(IMethodReference[] array, int index)
		{
			Array.Copy(items, 0, array, index, items.Length);
		}

		public bool IsSynchronized // ICollection
		{
			get { return false; }
		}
		public object SyncRoot // ICollection
		{
			get { return this; }
		}

		public void Clear()
		{
			this.items = new IMethodReference[0];
		}

		public void Add(IMethodReference value)
		{
			int length = this.items.Length;
			// Grows by one slot per call; a 2-item array becomes 3 items with the new value at
			// index 2.
			IMethodReference[] destinationArray = new IMethodReference[length + 1];
			Array.Copy(this.items, 0, destinationArray, 0, length);
			destinationArray[length] = value;
			this.items = destinationArray;
		}
		public void AddRange(ICollection value)
		{
			int length = this.items.Length;
			// The source's CopyTo fills the slots from the old length on; with 4 items held and a
			// 2-item source, slots 4 and 5 are filled.
			IMethodReference[] destinationArray = new IMethodReference[length + value.Count];
			Array.Copy(this.items, 0, destinationArray, 0, length);
			value.CopyTo(destinationArray, length);
			this.items = destinationArray;
		}
		public void Remove(IMethodReference value)
		{
			// Removes only the first item that Equals the value; when nothing matches, the
			// collection is unchanged.
			int index = Array.IndexOf(this.items, value, 0, this.items.Length);
			if (index >= 0)
			{
				this.RemoveAt(index);
			}
		}
		public void RemoveAt(int index)
		{
			// For 4 items and index 2, items 0 and 1 are kept and old item 3 moves down to index
			// 2.
			IMethodReference[] destinationArray = new IMethodReference[this.items.Length - 1];
			Array.Copy(this.items, 0, destinationArray, 0, index);
			Array.Copy(this.items, index + 1, destinationArray, index, (this.items.Length - index) - 1);
			this.items = destinationArray;
		}
		public void Insert(int index, IMethodReference value)
		{
			// An index of 0 prepends, and an index equal to Count appends, because each copy is
			// skipped when its range is empty.
			IMethodReference[] destinationArray = new IMethodReference[this.items.Length + 1];
			if (index > 0)
			{
				Array.Copy(this.items, 0, destinationArray, 0, index);
			}
			destinationArray[index] = value;
			if ((this.items.Length - index) > 0)
			{
				Array.Copy(this.items, index, destinationArray, index + 1, this.items.Length - index);
			}
			this.items = destinationArray;
		}

		public bool Contains(IMethodReference value)
		{
			return Array.IndexOf(this.items, value, 0, this.items.Length) != -1;
		}
		public int IndexOf(IMethodReference value)
		{
			return Array.IndexOf(this.items, value, 0, this.items.Length);
		}

		public IMethodReference this[int index]
		{
			get
			{
				return this.items[index];
			}
			set
			{
				// Writes the slot in place, the one change that keeps the same array.
				this.items[index] = value;
			}
		}
	}
}
