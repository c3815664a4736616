/*
 * Declares a typed list contract for property declarations over ICollection.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface IPropertyDeclarationCollection : ICollection
	{
		void Clear();
		void Add(IPropertyDeclaration value);
		/// <summary>
		/// AddRange takes an untyped ICollection, so this signature does not limit the incoming
		/// elements to property declarations.
		/// </summary>
		void AddRange(ICollection value);
		void Remove(IPropertyDeclaration value);
		void Insert(int index, IPropertyDeclaration value);
		void RemoveAt(int index);
		bool Contains(IPropertyDeclaration value);
		int IndexOf(IPropertyDeclaration value);

		new IPropertyDeclaration this[int index] { get; set; }
	}
}
