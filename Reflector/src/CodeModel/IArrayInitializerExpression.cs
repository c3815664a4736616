/*
 * Models an array initializer as an indexed collection of element expressions.
 */
namespace Reflector.CodeModel
{
	public interface IArrayInitializerExpression : IExpression
	{
		IExpressionCollection Expressions { get; }
	}
}
