/*
 * Declares a typed, index-based list of assembly references over ICollection, with clear, add,
 * insert, remove, lookup and a settable indexer.
 */
using System.Collections;

using Reflector.CodeModel;

namespace Reflector.CodeModel
{
	public interface IAssemblyReferenceCollection : ICollection
	{
		void Clear();
		
		void Add(IAssemblyReference value);
		void Remove(IAssemblyReference value);
		
		void Insert(int index, IAssemblyReference value);
		void RemoveAt(int index);
		
		bool Contains(IAssemblyReference value);
		int IndexOf(IAssemblyReference value);

		IAssemblyReference this[int index] { get; set; }
	}
}
