namespace Reflector.CodeModel
{
	/// <summary>
	/// Goes on with the next round of the innermost loop.
	/// </summary>
	public interface IContinueStatement : IStatement
	{
	}
}
