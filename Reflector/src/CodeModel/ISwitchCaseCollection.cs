using System.Collections;

namespace Reflector.CodeModel
{
	/// <summary>
	/// Ordered list of the cases of a switch.
	/// </summary>
	public interface ISwitchCaseCollection : ICollection
	{
		ISwitchCase this[int index] { get; }
	}
}
