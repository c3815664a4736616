/*
 * Declares a typed list of custom attributes over ICollection, and AddRange accepts an untyped
 * ICollection, unlike the typed single-item members.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface ICustomAttributeCollection : ICollection
	{
		void Clear();

		void Add(ICustomAttribute value);
		void AddRange(ICollection value);
		void Remove(ICustomAttribute value);
		void Insert(int index, ICustomAttribute value);
		void RemoveAt(int index);
		
		bool Contains(ICustomAttribute value);
		int IndexOf(ICustomAttribute value);
		
		ICustomAttribute this[int index] { get;	set; }
	}
}
