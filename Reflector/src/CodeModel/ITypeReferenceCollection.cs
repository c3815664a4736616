/*
 * Declares a typed list contract for type references, used by ITypeDeclaration.Interfaces, adding
 * typed members to ICollection.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface ITypeReferenceCollection : ICollection
	{
		void Clear();
		void Add(ITypeReference value);
		void AddRange(ICollection value);
		void Remove(ITypeReference value);
		void Insert(int index, ITypeReference value);
		void RemoveAt(int index);
		bool Contains(ITypeReference value);
		int IndexOf(ITypeReference value);

		new ITypeReference this[int index] { get; set; }
	}
}
