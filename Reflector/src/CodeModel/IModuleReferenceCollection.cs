/*
 * Declares a typed, index-based list of module references over ICollection, with clear, add,
 * insert, remove, lookup and a settable indexer.
 */
using System.Collections;

using Reflector.CodeModel;

namespace Reflector.CodeModel
{
	public interface IModuleReferenceCollection : ICollection
	{
		void Clear();
		
		void Add(IModuleReference value);
		void Remove(IModuleReference value);
		
		void Insert(int index, IModuleReference value);
		void RemoveAt(int index);
		
		bool Contains(IModuleReference value);
		int IndexOf(IModuleReference value);

		IModuleReference this[int index] { get; set; }
	}
}
