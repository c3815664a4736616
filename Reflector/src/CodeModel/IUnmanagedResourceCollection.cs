using System.Collections;

namespace Reflector.CodeModel
{
	/// <summary>
	/// Declares a typed list contract for unmanaged resources; AddRange accepts any ICollection, so
	/// the signature does not check element types.
	/// </summary>
	public interface IUnmanagedResourceCollection : ICollection
	{
		void Clear();
		void Add(IUnmanagedResource value);
		void AddRange(ICollection values);
		void Remove(IUnmanagedResource value);
		void Insert(int index, IUnmanagedResource value);
		void RemoveAt(int index);
		bool Contains(IUnmanagedResource value);
		int IndexOf(IUnmanagedResource value);

		new IUnmanagedResource this[int index] { get; set; }
	}
}
