/*
 * Keeps an ordered list of type declarations in an array that each change replaces with a new one
 * sized to fit, the same scheme TypeCollection uses. Count is the array length, the indexer reads
 * and writes the array directly, and searches rely on Array.IndexOf, so they use each
 * declaration's Equals.
 */
using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
	public class TypeDeclarationCollection : ITypeDeclarationCollection
	{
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
		public void CopyTo(ITypeDeclaration[] array, int index)
		{
			Array.Copy(this.types, 0, array, index, this.types.Length);
		}
		public bool IsSynchronized
		{ 
			// IsSynchronized is false and SyncRoot is the collection itself; nothing in this class
			// locks.
			get { return false; }
		}
		public object SyncRoot
		{ 
			get { return this; }
		}
		public void Clear()
		{
			this.types = new ITypeDeclaration[]{};
		}
		public void Add(ITypeDeclaration value)
		{
			int oldLength = this.types.Length;
			ITypeDeclaration[] newArray = new ITypeDeclaration[oldLength+1];
			Array.Copy(this.types, 0, newArray, 0, oldLength);
			newArray[oldLength] = value;
			this.types = newArray;
		}
		public void AddRange(ICollection value)
		{
			int oldLength = this.types.Length;
			ITypeDeclaration[] newArray = new ITypeDeclaration[oldLength+value.Count];
			Array.Copy(this.types, 0, newArray, 0, oldLength);
			// Items from value follow the existing ones, in the order that value's CopyTo writes
			// them.
			value.CopyTo(newArray, oldLength);
			this.types = newArray;
		}
		public void Remove(ITypeDeclaration value)
		{
			int index = Array.IndexOf(this.types, value);
			// Only the first item that equals value is removed; if none matches, nothing changes.
			if (index >= 0) this.RemoveAt(index);
		}
		public void RemoveAt(int index)
		{
			// Example: removing index 1 from four items copies item 0, then copies items 2 and 3
			// into slots 1 and 2 of a three-slot array.
			ITypeDeclaration[] newArray = new ITypeDeclaration[this.types.Length-1];
			Array.Copy(this.types, 0, newArray, 0, index);
			Array.Copy(this.types, index+1, newArray, index, this.types.Length-index-1);
			this.types = newArray;
		}
		public void Insert(int index, ITypeDeclaration value)
		{
			ITypeDeclaration[] newArray = new ITypeDeclaration[this.types.Length+1];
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
		public bool Contains(ITypeDeclaration value)
		{
			return (Array.IndexOf(this.types, value) != -1);
		}
		public int IndexOf(ITypeDeclaration value)
		{
			return Array.IndexOf(this.types, value);
		}
		public ITypeDeclaration this[int index]
		{
			get { return this.types[index]; }
			set { this.types[index] = value;}
		}

		private ITypeDeclaration[] types = new ITypeDeclaration[]{};
	}
}
