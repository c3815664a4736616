/*
 * Models a binary operation combining left and right expressions by an operator.
 */
namespace Reflector.CodeModel
{
	public interface IBinaryExpression : IExpression
	{
		IExpression Right { get; set; }
		IExpression Left { get; set; }
		BinaryOperator Operator { get; set; }
	}
}
