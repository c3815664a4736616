/*
 * Enumerates the operators an IBinaryExpression carries, keeping identity equality apart from
 * value equality, and boolean operators apart from bitwise ones.
 */
namespace Reflector.CodeModel
{
	public enum BinaryOperator
	{
		Add,
		Subtract,
		Multiply,
		Divide,
		Modulus,
		ShiftLeft,
		ShiftRight,
		IdentityEquality,
		IdentityInequality,
		ValueEquality,
		ValueInequality,
		BitwiseOr,
		BitwiseAnd,
		BitwiseExclusiveOr,
		BooleanOr,
		BooleanAnd,
		LessThan,
		LessThanOrEqual,
		GreaterThan,
		GreaterThanOrEqual,
	}
}
