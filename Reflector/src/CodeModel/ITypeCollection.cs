using System.Collections;

namespace Reflector.CodeModel
{
	/// <summary>
	/// Ordered, editable list of types, such as generic arguments or constraints.
	/// </summary>
	public interface ITypeCollection : ICollection
	{
		void Add(IType value);
		void AddRange(ICollection value);
		
		IType this[int index] { get; }
	}
}
