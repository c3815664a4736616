/*
 * Declares a typed, indexed list of expressions, used by calls, indexers, array creation and
 * attributes, and AddRange takes an untyped ICollection.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface IExpressionCollection : ICollection
	{
		void Clear();
		
		void Add(IExpression value);
		void AddRange(ICollection value);
		void Remove(IExpression value);
		
		void Insert(int index, IExpression value);
		void RemoveAt(int index);
		
		bool Contains(IExpression value);
		int IndexOf(IExpression value);

		IExpression this[int index] { get; set; }
	}
}
