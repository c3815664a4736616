/*
 * Stores statements in an ArrayList that grows in place, and passes each list operation straight
 * to it instead of copying arrays. Lookups and Remove use the elements' Equals.
 */
namespace Reflector.CodeModel.Memory
{
	using System;
	using System.Collections;

	public class StatementCollection :
		IStatementCollection
	{
		/// <summary>
		/// Changing the collection while enumerating makes the ArrayList enumerator throw
		/// InvalidOperationException.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}

		public int Count
		{
			get { return this.items.Count; }
		}

		public void CopyTo(Array array, int index)
		{
			this.items.CopyTo(array, index);
		}

		public void CopyTo(IStatement[] array, int index)
		{
			this.items.CopyTo(array, index);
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
		/// The initial capacity is zero, and the ArrayList enlarges its buffer as items arrive.
		/// </summary>
		private ArrayList items = new ArrayList(0);

		public void Clear()
		{
			this.items.Clear();
		}

		public void Add(IStatement value)
		{
			this.items.Add(value);
		}

		/// <summary>
		/// Elements are added without a type check, and the indexer's cast throws
		/// InvalidCastException for any element that is not an IStatement.
		/// </summary>
		public void AddRange(ICollection value)
		{
			this.items.AddRange(value);
		}

		/// <summary>
		/// Removes the first element equal to value and does nothing when none matches.
		/// </summary>
		public void Remove(IStatement value)
		{
			this.items.Remove(value);
		}

		public void RemoveAt(int index)
		{
			this.items.RemoveAt(index);
		}

		public void Insert(int index, IStatement value)
		{
			this.items.Insert(index, value);
		}

		public bool Contains(IStatement value)
		{
			return this.items.Contains(value);
		}

		public int IndexOf(IStatement value)
		{
			return this.items.IndexOf(value);
		}

		public IStatement this[int index]
		{
			get { return (IStatement)this.items[index]; }
			set { this.items[index] = value; }
		}
	}
}
