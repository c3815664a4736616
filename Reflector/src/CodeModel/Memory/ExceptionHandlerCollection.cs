/*
 * Ordered list of exception handlers backed by an array that each Add, AddRange, Remove, RemoveAt,
 * Insert and Clear replaces with a new, resized array. An enumerator taken earlier keeps walking
 * the old array, so those calls do not disturb it. Writing through the indexer changes the current
 * array in place, and an enumerator that still holds that array sees the change.
 */
using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
	public class ExceptionHandlerCollection : IExceptionHandlerCollection, ICollection, IEnumerable
	{
		/// <summary>
		/// Starts as an empty array rather than null, so Count and enumeration work before anything
		/// is added.
		/// </summary>
		private IExceptionHandler[] _handlers = new IExceptionHandler[0];

		public IEnumerator GetEnumerator()
		{
			return _handlers.GetEnumerator();
		}

		public int Count
		{
			get { return _handlers.Length; }
		}

		public void CopyTo(Array array, int index)
		{
			Array.Copy(_handlers, 0, array, index, _handlers.Length);
		}

		public void CopyTo(IExceptionHandler[] array, int index)
		{
			Array.Copy(_handlers, 0, array, index, _handlers.Length);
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
			this._handlers = new IExceptionHandler[] { };
		}

		public void Add(IExceptionHandler value)
		{
			int length = this._handlers.Length;
			// Growing by exactly one means each Add copies every existing element.
			IExceptionHandler[] arr = new IExceptionHandler[checked(length + 1)];
			Array.Copy(this._handlers, 0, arr, 0, length);
			arr[length] = value;
			this._handlers = arr;
		}

		public void AddRange(ICollection value)
		{
			int length = this._handlers.Length;
			// Resizes once for the whole batch, then lets the source copy its items straight into
			// the tail starting at the old length.
			IExceptionHandler[] arr = new IExceptionHandler[checked(length + value.Count)];
			Array.Copy(this._handlers, 0, arr, 0, length);
			value.CopyTo(arr, length);
			this._handlers = arr;
		}

		public void Remove(IExceptionHandler value)
		{
			// Only the first matching element is removed, and an absent value leaves the
			// collection unchanged.
			int index = Array.IndexOf(this._handlers, value, 0, this._handlers.Length);
			if (index >= 0)
			{
				this.RemoveAt(index);
			}
		}

		public void RemoveAt(int index)
		{
			// The gap is closed in two copies; with four items and index 1, item 0 is copied
			// first, then the two items from slot 2 are shifted down into slots 1 and 2.
			IExceptionHandler[] arr = new IExceptionHandler[checked(this._handlers.Length - 1)];
			Array.Copy(this._handlers, 0, arr, 0, index);
			Array.Copy(this._handlers, index + 1, arr, index, this._handlers.Length - index - 1);
			this._handlers = arr;
		}

		/// <summary>
		/// The index may equal Count; with three items and index 3, only the first copy runs, so
		/// the value is appended.
		/// </summary>
		public void Insert(int index, IExceptionHandler value)
		{
			IExceptionHandler[] arr = new IExceptionHandler[checked(this._handlers.Length + 1)];
			if (index > 0)
			{
				Array.Copy(this._handlers, 0, arr, 0, index);
			}
			arr[index] = value;
			if ((this._handlers.Length - index) > 0)
			{
				Array.Copy(this._handlers, index, arr, index + 1, this._handlers.Length - index);
			}
			this._handlers = arr;
		}

		public bool Contains(IExceptionHandler value)
		{
			return (Array.IndexOf(this._handlers, value, 0, this._handlers.Length) != -1);
		}

		public int IndexOf(IExceptionHandler value)
		{
			return Array.IndexOf(this._handlers, value, 0, this._handlers.Length);
		}

		public IExceptionHandler this[int index]
		{
			get { return this._handlers[index];  }
			set { this._handlers[index] = value; }
		}
	}
}
