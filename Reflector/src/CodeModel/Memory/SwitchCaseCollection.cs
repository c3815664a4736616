/*
 * Holds switch cases in an array that is swapped for a freshly built copy on every Add, AddRange,
 * Insert, RemoveAt or Clear, so each structural change copies all elements. Lookups go through
 * Array.IndexOf and the cases' Equals. Enumerators see the array as it was when they were taken,
 * while the indexer setter changes the current array directly.
 */
namespace Reflector.CodeModel.Memory
{
	using System;
	using System.Collections;

	public class SwitchCaseCollection :
		ISwitchCaseCollection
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

		public void CopyTo(ISwitchCase[] array, int index)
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

		/// <summary>
		/// Begins as an empty array rather than null, so Count is 0 and the copy methods and
		/// lookups work right away.
		/// </summary>
		private ISwitchCase[] items = new ISwitchCase[0];

		public void Clear()
		{
			this.items = new ISwitchCase[0];
		}

		/// <summary>
		/// With two cases stored, this builds a three-slot array, copies both cases and puts value
		/// at index 2.
		/// </summary>
		public void Add(ISwitchCase value)
		{
			int length = this.items.Length;
			ISwitchCase[] newItems = new ISwitchCase[length + 1];
			Array.Copy(this.items, 0, newItems, 0, length);
			newItems[length] = value;
			this.items = newItems;
		}

		/// <summary>
		/// The new array is sized from value.Count up front, and value's own CopyTo writes the new
		/// cases after the existing ones.
		/// </summary>
		public void AddRange(ICollection value)
		{
			int length = this.items.Length;
			ISwitchCase[] newItems = new ISwitchCase[length + value.Count];
			Array.Copy(this.items, 0, newItems, 0, length);
			value.CopyTo(newItems, length);
			this.items = newItems;
		}

		/// <summary>
		/// Only the first equal case is removed; when there is no match, nothing changes.
		/// </summary>
		public void Remove(ISwitchCase value)
		{
			int index = Array.IndexOf(this.items, value, 0, this.items.Length);
			if (index >= 0) this.RemoveAt(index);
		}

		/// <summary>
		/// index must be in 0..Count-1: every element except the one at index is copied into an
		/// array one slot shorter.
		/// </summary>
		public void RemoveAt(int index)
		{
			ISwitchCase[] newItems = new ISwitchCase[this.items.Length - 1];
			Array.Copy(this.items, 0, newItems, 0, index);
			Array.Copy(this.items, index + 1, newItems, index, this.items.Length - index - 1);
			this.items = newItems;
		}

		/// <summary>
		/// index may range from 0 to Count, where Count appends at the end. Each zero-length copy
		/// is skipped by its guard.
		/// </summary>
		public void Insert(int index, ISwitchCase value)
		{
			ISwitchCase[] newItems = new ISwitchCase[this.items.Length + 1];
			if (index > 0) Array.Copy(this.items, 0, newItems, 0, index);
			newItems[index] = value;
			if (this.items.Length - index > 0) Array.Copy(this.items, index, newItems, index + 1, this.items.Length - index);
			this.items = newItems;
		}

		public bool Contains(ISwitchCase value)
		{
			return (Array.IndexOf(this.items, value, 0, this.items.Length) != -1);
		}

		public int IndexOf(ISwitchCase value)
		{
			return Array.IndexOf(this.items, value, 0, this.items.Length);
		}

		public ISwitchCase this[int index]
		{
			get { return this.items[index]; }
			set { this.items[index] = value; }
		}
	}
}
