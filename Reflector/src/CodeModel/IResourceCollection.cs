/*
 * Declares a typed list contract for resources, with Count and enumeration inherited from
 * ICollection and typed add, remove, search and indexer members added.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface IResourceCollection : ICollection
	{
		void Clear();
		void Add(IResource value);
		void AddRange(ICollection value);
		void Remove(IResource value);
		void Insert(int index, IResource value);
		void RemoveAt(int index);
		bool Contains(IResource value);
		int IndexOf(IResource value);

		new IResource this[int index] { get; set; }
	}
}
