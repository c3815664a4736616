/*
 * Exposes assembly locations as an ICollection with a get-only integer indexer.
 */
using System.Collections;

namespace Reflector.CodeModel
{
	public interface IAssemblyLocationCollection : ICollection
	{
		IAssemblyLocation this[int index] { get; }
	}
}
