/*
 * Models invoking a delegate-valued target expression with argument expressions.
 */
namespace Reflector.CodeModel
{
	public interface IDelegateInvokeExpression : IExpression
	{
		IExpression Target { get; set; }
		IExpressionCollection Arguments { get; }
	}
}
