namespace Reflector.CodeModel.Memory
{
	using System;
	using System.Collections;

	/// <summary>
	/// Uses the same array-replacing scheme as SwitchCaseCollection: every structural change
	/// allocates a new array, and an enumerator that is already running keeps the old one.
	/// </summary>
	public class ModuleReferenceCollection :
		IModuleReferenceCollection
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

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this; }
		}

		private IModuleReference[] items = new IModuleReference[0];

		public void Clear()
		{
			this.items = new IModuleReference[0];
		}

		public void Add(IModuleReference value)
		{
			int length = this.items.Length;
			IModuleReference[] newItems = new IModuleReference[length + 1];
			Array.Copy(this.items, 0, newItems, 0, length);
			newItems[length] = value;
			this.items = newItems;
		}

		public void Remove(IModuleReference value)
		{
			// Removes the first item that is equal by Equals. Missing values are ignored.
			int index = Array.IndexOf(this.items, value, 0, this.items.Length);
			if (index >= 0) this.RemoveAt(index);
		}

		public void RemoveAt(int index)
		{
			IModuleReference[] newItems = new IModuleReference[this.items.Length - 1];
			Array.Copy(this.items, 0, newItems, 0, index);
			Array.Copy(this.items, index + 1, newItems, index, this.items.Length - index - 1);
			this.items = newItems;
		}

		public void Insert(int index, IModuleReference value)
		{
			// index may run from 0 to Count; Count appends.
			IModuleReference[] newItems = new IModuleReference[this.items.Length + 1];
			if (index > 0) Array.Copy(this.items, 0, newItems, 0, index);
			newItems[index] = value;
			if (this.items.Length - index > 0) Array.Copy(this.items, index, newItems, index + 1, this.items.Length - index);
			this.items = newItems;
		}

		public bool Contains(IModuleReference value)
		{
			return (Array.IndexOf(this.items, value, 0, this.items.Length) != -1);
		}

		public int IndexOf(IModuleReference value)
		{
			return Array.IndexOf(this.items, value, 0, this.items.Length);
		}

		public IModuleReference this[int index]
		{
			get { return this.items[index]; }
			set { this.items[index] = value; }
		}
	}
}
