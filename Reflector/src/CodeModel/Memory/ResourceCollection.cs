/*
 * Keeps resources in a plain array that is replaced with a new copy on each structural change
 * (Add, AddRange, Insert, RemoveAt, Clear), so every such change costs a full copy. Contains,
 * IndexOf and Remove go through Array.IndexOf and so through the elements' Equals. An enumerator
 * taken before a structural change keeps walking the old array, while the indexer setter writes
 * into the live one.
 */
namespace Reflector.CodeModel.Memory
{
	using System;
	using System.Collections;

	public class ResourceCollection :
		IResourceCollection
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

		public void CopyTo(IResource[] array, int index)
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
		/// Starts as an empty array rather than null, so Count, the copy methods and the lookups
		/// work before anything is added.
		/// </summary>
		private IResource[] items = new IResource[0];

		public void Clear()
		{
			this.items = new IResource[0];
		}

		public void Add(IResource value)
		{
			int length = this.items.Length;
			IResource[] newItems = new IResource[length + 1];
			Array.Copy(this.items, 0, newItems, 0, length);
			newItems[length] = value;
			this.items = newItems;
		}

		/// <summary>
		/// The new array is sized from value.Count before copying. Then value's own CopyTo fills
		/// the slots from the old length onward.
		/// </summary>
		public void AddRange(ICollection value)
		{
			int length = this.items.Length;
			IResource[] newItems = new IResource[length + value.Count];
			Array.Copy(this.items, 0, newItems, 0, length);
			value.CopyTo(newItems, length);
			this.items = newItems;
		}

		/// <summary>
		/// Removes only the first element that matches; if nothing matches, the collection is left
		/// unchanged.
		/// </summary>
		public void Remove(IResource value)
		{
			int index = Array.IndexOf(this.items, value, 0, this.items.Length);
			if (index >= 0) this.RemoveAt(index);
		}

		/// <summary>
		/// index must lie in 0..Count-1. With Count 3 and index 1, items 0 and 2 are copied into a
		/// new array of two slots.
		/// </summary>
		public void RemoveAt(int index)
		{
			IResource[] newItems = new IResource[this.items.Length - 1];
			Array.Copy(this.items, 0, newItems, 0, index);
			Array.Copy(this.items, index + 1, newItems, index, this.items.Length - index - 1);
			this.items = newItems;
		}

		/// <summary>
		/// index may equal Count, which appends. Inserting at 1 into [a, b] copies a, places the
		/// value at 1 and moves b to 2, giving [a, value, b]. The guards skip copies of zero
		/// length.
		/// </summary>
		public void Insert(int index, IResource value)
		{
			IResource[] newItems = new IResource[this.items.Length + 1];
			if (index > 0) Array.Copy(this.items, 0, newItems, 0, index);
			newItems[index] = value;
			if (this.items.Length - index > 0) Array.Copy(this.items, index, newItems, index + 1, this.items.Length - index);
			this.items = newItems;
		}

		public bool Contains(IResource value)
		{
			return (Array.IndexOf(this.items, value, 0, this.items.Length) != -1);
		}

		public int IndexOf(IResource value)
		{
			return Array.IndexOf(this.items, value, 0, this.items.Length);
		}

		public IResource this[int index]
		{
			get { return this.items[index]; }
			set { this.items[index] = value; }
		}
	}
}
