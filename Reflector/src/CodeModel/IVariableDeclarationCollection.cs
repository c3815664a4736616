/*
 * Declares a typed list contract for variable declarations; AddRange takes an untyped ICollection,
 * and the indexer returns typed elements.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface IVariableDeclarationCollection : ICollection
	{
		void Clear();
		void Add(IVariableDeclaration value);
		void AddRange(ICollection values);
		void Remove(IVariableDeclaration value);
		void Insert(int index, IVariableDeclaration value);
		void RemoveAt(int index);
		bool Contains(IVariableDeclaration value);
		int IndexOf(IVariableDeclaration value);

		new IVariableDeclaration this[int index] { get; set; }
	}
}
