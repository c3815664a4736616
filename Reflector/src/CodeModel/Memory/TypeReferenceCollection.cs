/*
 * Stores type references in an array that is replaced on every change rather than grown in place.
 * Add, AddRange, Insert and RemoveAt each allocate a new array of the new length and copy the old
 * items across, so each change costs time in proportion to Count. Count is the array length,
 * enumeration walks the array, and Contains, IndexOf and Remove find items through Array.IndexOf,
 * which matches by Equals.
 */
using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
	public class TypeReferenceCollection : ITypeReferenceCollection
	{
		public IEnumerator GetEnumerator() {
			return array.GetEnumerator();
		}

		public int Count {
			get { return array.Length; }
		}

		public void CopyTo(Array array, int index) {
			Array.Copy(this.array, 0, array, index, this.array.Length);
		}

		public void CopyTo(ITypeReference[] array, int index) {
			Array.Copy(this.array, 0, array, index, this.array.Length);
		}

		public bool IsSynchronized {
			get { return false; }
		}

		public object SyncRoot {
			get { return this; }
		}

		public void Clear() {
			// Clearing swaps in a fresh empty array instead of wiping the old one.
			this.array = new ITypeReference[0];
		}

		public void Add(ITypeReference value) {
			// Appending to 3 items builds a 4-slot array, copies items 0 to 2, and puts the new
			// value in slot 3.
			int old_length = this.array.Length;
			ITypeReference[] array = new ITypeReference[old_length + 1];
			System.Array.Copy(this.array, 0, array, 0, old_length);
			array[old_length] = value;
			this.array = array;
		}

		public void AddRange(ICollection value) {
			int old_length = this.array.Length;
			ITypeReference[] array = new ITypeReference[old_length + value.Count];
			System.Array.Copy(this.array, 0, array, 0, old_length);
			// The source collection fills the slots from old_length on; its items must be
			// ITypeReference values, or the copy fails.
			value.CopyTo(array, old_length);
			this.array = array;

		}

		public void Remove(ITypeReference value) {
			// Only the first matching item is removed; if none matches, nothing changes.
			int index = Array.IndexOf(this.array, value, 0, this.array.Length);
			if (index >= 0)
				this.RemoveAt(index);
		}

		public void RemoveAt(int index) {
			// Removing index 1 from 4 items copies item 0, then items 2 and 3 into slots 1 and 2.
			ITypeReference[] array = new ITypeReference[this.array.Length - 1];
			System.Array.Copy(this.array, 0, array, 0, index);
			System.Array.Copy(this.array, index + 1, array, index, this.array.Length - index - 1);
			this.array = array;
		}

		/// <summary>
		/// Index may run from 0 to Count, and an index equal to Count appends. Inserting at 1 into
		/// 3 items copies item 0, places the value in slot 1, and shifts items 1 and 2 into slots 2
		/// and 3.
		/// </summary>
		public void Insert(int index, ITypeReference value) {
			ITypeReference[] array = new ITypeReference[this.array.Length + 1];
			if (index > 0)
				System.Array.Copy(this.array, 0, array, 0, index);
			array[index] = value;
			if (this.array.Length - index > 0)
				System.Array.Copy(this.array, index, array, index + 1, this.array.Length - index);
			this.array = array;
		}

		public bool Contains(ITypeReference value) {
			return (Array.IndexOf(this.array, value, 0, this.array.Length) != -1);
		}

		public int IndexOf(ITypeReference value) {
			return Array.IndexOf(this.array, value, 0, this.array.Length);
		}

		public ITypeReference this[int index] {
			// The indexer writes into the current array in place, without making a copy.
			get { return this.array[index]; }
			set { this.array[index] = value; }
		}

		private ITypeReference[] array = new ITypeReference[0];
	}
}
