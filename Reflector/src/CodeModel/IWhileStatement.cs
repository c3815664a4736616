namespace Reflector.CodeModel
{
	/// <summary>
	/// Runs Body while Condition holds.
	/// </summary>
	public interface IWhileStatement : IStatement
	{
		IExpression Condition { get; }
		IBlockStatement Body { get; }
	}
}
