namespace Reflector.CodeModel
{
	/// <summary>
	/// Applies Operator to Expression.
	/// </summary>
	public interface IUnaryExpression : IExpression
	{
		IExpression Expression { get; }
		UnaryOperator Operator { get; }
	}
}
