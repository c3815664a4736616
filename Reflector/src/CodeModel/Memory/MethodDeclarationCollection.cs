/*
 * Keeps method declarations in an array that each change replaces with a new, resized copy, so an
 * enumerator taken before a change keeps walking the old array. Add, AddRange, Insert and RemoveAt
 * each allocate an array of the new length and copy the kept items across. Remove, Contains and
 * IndexOf search with Array.IndexOf, which matches items through their Equals.
 */
using System;
using System.Collections;
using Reflector.Text;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	public class MethodDeclarationCollection : IMethodDeclarationCollection, ICollection, IEnumerable
	{
		/// <summary>
		/// Starts as an empty array rather than null, so Count, CopyTo and enumeration work before
		/// anything is added.
		/// </summary>
		private IMethodDeclaration[] items = new IMethodDeclaration[0];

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
		public void CopyTo(IMethodDeclaration[] array, int index)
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
			this.items = new IMethodDeclaration[0];
		}

		public void Add(IMethodDeclaration value)
		{
			int length = this.items.Length;
			// Grows by exactly one slot, so n adds copy 0+1+...+(n-1) items in all; a 3-item array
			// becomes 4 items with the new value at index 3.
			IMethodDeclaration[] destinationArray = new IMethodDeclaration[length + 1];
			Array.Copy(this.items, 0, destinationArray, 0, length);
			destinationArray[length] = value;
			this.items = destinationArray;
		}
		public void AddRange(ICollection value)
		{
			int length = this.items.Length;
			// The source's own CopyTo fills the tail from the old length on; with 2 items held and
			// a 3-item source, slots 2 to 4 are filled.
			IMethodDeclaration[] destinationArray = new IMethodDeclaration[length + value.Count];
			Array.Copy(this.items, 0, destinationArray, 0, length);
			value.CopyTo(destinationArray, length);
			this.items = destinationArray;
		}
		public void Remove(IMethodDeclaration value)
		{
			// Only the first match is removed, and a value that is not present leaves the
			// collection unchanged.
			int index = Array.IndexOf(this.items, value, 0, this.items.Length);
			if (index >= 0)
			{
				this.RemoveAt(index);
			}
		}
		public void RemoveAt(int index)
		{
			// Copies the items before index, then those after it shifted down by one; for 5 items
			// and index 1, the old items 0, 2, 3 and 4 remain.
			IMethodDeclaration[] destinationArray = new IMethodDeclaration[this.items.Length - 1];
			Array.Copy(this.items, 0, destinationArray, 0, index);
			Array.Copy(this.items, index + 1, destinationArray, index, (this.items.Length - index) - 1);
			this.items = destinationArray;
		}
		public void Insert(int index, IMethodDeclaration value)
		{
			// For 3 items and index 1, item 0 stays, value lands at 1 and old items 1 and 2 move
			// to 2 and 3; an index equal to Count appends.
			IMethodDeclaration[] destinationArray = new IMethodDeclaration[this.items.Length + 1];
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

		public bool Contains(IMethodDeclaration value)
		{
			return Array.IndexOf(this.items, value, 0, this.items.Length) != -1;
		}
		public int IndexOf(IMethodDeclaration value)
		{
			return Array.IndexOf(this.items, value, 0, this.items.Length);
		}

		public IMethodDeclaration this[int index]
		{
			get
			{
				return this.items[index];
			}
			set
			{
				// Replaces a slot in place, the one change that keeps the same array.
				this.items[index] = value;
			}
		}
	}
}
