/*
 * Models a call of a method expression with argument expressions.
 */
namespace Reflector.CodeModel
{
	public interface IMethodInvokeExpression : IExpression
	{
		IExpression Method { get; set; }
		IExpressionCollection Arguments { get; }
	}
}
