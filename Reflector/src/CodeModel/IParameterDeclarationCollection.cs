/*
 * Declares a typed list contract for parameter declarations, adding add, insert, remove, search
 * and indexed access on top of the non-generic ICollection, which supplies Count and enumeration.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface IParameterDeclarationCollection : ICollection
	{
		void Clear();
		void Add(IParameterDeclaration value);
		void AddRange(ICollection value);
		void Remove(IParameterDeclaration value);
		void Insert(int index, IParameterDeclaration value);
		void RemoveAt(int index);
		bool Contains(IParameterDeclaration value);
		int IndexOf(IParameterDeclaration value);

		new IParameterDeclaration this[int index] { get; set; }
	}
}
