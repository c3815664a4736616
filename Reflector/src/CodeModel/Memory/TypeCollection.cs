/*
 * Stores an ordered list of IType values in an array that is replaced with a new one of the right
 * size on every Add, AddRange, Remove, RemoveAt, Insert and Clear, so Count is always the array
 * length. Lookups go through Array.IndexOf and therefore use the items' own Equals.
 */
using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
	public class TypeCollection : ITypeCollection
	{
		/// <summary>
		/// An enumerator already handed out keeps walking the old array after a later add or
		/// removal swaps in a new one.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.types.GetEnumerator();
		}
		public int Count
		{ 
			get { return this.types.Length; }
		}
		public void CopyTo( Array array, int index )
		{
			Array.Copy(this.types, 0, array, index, this.types.Length);
		}
		public void CopyTo(IType[] array, int index)
		{
			Array.Copy(this.types, 0, array, index, this.types.Length);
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
			this.types = new IType[]{};
		}
		public void Add(IType value)
		{
			int oldLength = this.types.Length;
			IType[] newArray = new IType[oldLength+1];
			Array.Copy(this.types, 0, newArray, 0, oldLength);
			newArray[oldLength] = value;
			this.types = newArray;
		}
		public void AddRange(ICollection value)
		{
			int oldLength = this.types.Length;
			IType[] newArray = new IType[oldLength+value.Count];
			Array.Copy(this.types, 0, newArray, 0, oldLength);
			value.CopyTo(newArray, oldLength);
			this.types = newArray;
		}
		public void Remove(IType value)
		{
			int index = Array.IndexOf(this.types, value);
			// Only the first matching item is removed; a value that is not in the list leaves it
			// unchanged.
			if (index >= 0) this.RemoveAt(index);
		}
		public void RemoveAt(int index)
		{
			IType[] newArray = new IType[this.types.Length-1];
			Array.Copy(this.types, 0, newArray, 0, index);
			Array.Copy(this.types, index+1, newArray, index, this.types.Length-index-1);
			this.types = newArray;
		}
		public void Insert(int index, IType value)
		{
			IType[] newArray = new IType[this.types.Length+1];
			// Example: with three items and index 1, item 0 is copied, the value lands at 1, and
			// items 1 and 2 move to 2 and 3; index 0 skips the first copy, and index 3 skips the
			// second and appends.
			if (index > 0)
			{
				Array.Copy(this.types, 0, newArray, 0, index);
			}
			newArray[index] = value;
			if ((this.types.Length-index) > 0)
			{
				Array.Copy(this.types, index, newArray, index+1, this.types.Length-index);
			}
			this.types = newArray;
		}
		public bool Contains(IType value)
		{
			return (Array.IndexOf(this.types, value) != -1);
		}
		public int IndexOf(IType value)
		{
			return Array.IndexOf(this.types, value);
		}
		public IType this[int index]
		{
			get { return this.types[index]; }
			set { this.types[index] = value;}
		}
		private IType[] types = new IType[]{};
	}
}
