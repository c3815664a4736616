namespace Reflector.CodeModel
{
	/// <summary>
	/// Runs the case of Cases that matches Expression.
	/// </summary>
	public interface ISwitchStatement : IStatement
	{
		IExpression Expression { get; }
		ISwitchCaseCollection Cases { get; }
	}
}
