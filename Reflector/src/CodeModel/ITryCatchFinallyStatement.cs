namespace Reflector.CodeModel
{
	/// <summary>
	/// Runs Try; CatchClauses handle its exceptions, Fault runs only on an exception and Finally
	/// always.
	/// </summary>
	public interface ITryCatchFinallyStatement : IStatement
	{
		IBlockStatement Try { get; }
		ICatchClauseCollection CatchClauses { get; }
		IBlockStatement Finally { get; }
		IBlockStatement Fault { get; }
	}
}
