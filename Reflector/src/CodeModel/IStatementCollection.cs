using System.Collections;

namespace Reflector.CodeModel
{
	/// <summary>
	/// Ordered list of statements; they run in index order.
	/// </summary>
	public interface IStatementCollection : ICollection
	{
		IStatement this[int index] { get; }
	}
}
