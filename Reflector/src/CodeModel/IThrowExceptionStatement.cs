namespace Reflector.CodeModel
{
	/// <summary>
	/// Throws Expression.
	/// </summary>
	public interface IThrowExceptionStatement : IStatement
	{
		IExpression Expression { get; }
	}
}
