namespace Reflector.CodeModel
{
	/// <summary>
	/// Leaves the innermost loop or switch.
	/// </summary>
	public interface IBreakStatement : IStatement
	{
	}
}
