namespace Reflector.CodeModel.Memory
{
	using System;
	using System.Collections;

	/// <summary>
	/// Uses the same array-replacing scheme as SwitchCaseCollection: every structural change
	/// allocates a new array, and an enumerator that is already running keeps the old one.
	/// </summary>
	public class AssemblyReferenceCollection :
		IAssemblyReferenceCollection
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

		private IAssemblyReference[] items = new IAssemblyReference[0];

		public void Clear()
		{
			this.items = new IAssemblyReference[0];
		}

		public void Add(IAssemblyReference value)
		{
			int length = this.items.Length;
			IAssemblyReference[] newItems = new IAssemblyReference[length + 1];
			Array.Copy(this.items, 0, newItems, 0, length);
			newItems[length] = value;
			this.items = newItems;
		}

		public void Remove(IAssemblyReference value)
		{
			// Removes the first item that is equal by Equals. Missing values are ignored.
			int index = Array.IndexOf(this.items, value, 0, this.items.Length);
			if (index >= 0) this.RemoveAt(index);
		}

		public void RemoveAt(int index)
		{
			IAssemblyReference[] newItems = new IAssemblyReference[this.items.Length - 1];
			Array.Copy(this.items, 0, newItems, 0, index);
			Array.Copy(this.items, index + 1, newItems, index, this.items.Length - index - 1);
			this.items = newItems;
		}

		public void Insert(int index, IAssemblyReference value)
		{
			// index may run from 0 to Count; Count appends.
			IAssemblyReference[] newItems = new IAssemblyReference[this.items.Length + 1];
			if (index > 0) Array.Copy(this.items, 0, newItems, 0, index);
			newItems[index] = value;
			if (this.items.Length - index > 0) Array.Copy(this.items, index, newItems, index + 1, this.items.Length - index);
			this.items = newItems;
		}

		public bool Contains(IAssemblyReference value)
		{
			return (Array.IndexOf(this.items, value, 0, this.items.Length) != -1);
		}

		public int IndexOf(IAssemblyReference value)
		{
			return Array.IndexOf(this.items, value, 0, this.items.Length);
		}

		public IAssemblyReference this[int index]
		{
			get { return this.items[index]; }
			set { this.items[index] = value; }
		}
	}
}
