/*
 * Declares a list contract for strings; Contains, IndexOf and Remove take the string value itself,
 * while RemoveAt takes a position.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface IStringCollection : ICollection
	{
		void Clear();
		void Add(string value);
		void AddRange(ICollection value);
		void Remove(string value);
		void Insert(int index, string value);
		void RemoveAt(int value);
		bool Contains(string value);
		int IndexOf(string value);

		new string this[int index] { get; set; }
	}
}
