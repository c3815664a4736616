/*
 * Declares a typed list contract for type declarations, used by ITypeDeclaration.NestedTypes,
 * layered over the non-generic ICollection.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface ITypeDeclarationCollection : ICollection
	{
		void Clear();
		void Add(ITypeDeclaration value);
		void AddRange(ICollection value);
		void Remove(ITypeDeclaration value);
		void Insert(int index, ITypeDeclaration value);
		void RemoveAt(int index);
		bool Contains(ITypeDeclaration value);
		int IndexOf(ITypeDeclaration value);

		new ITypeDeclaration this[int index] { get; set; }
	}
}
