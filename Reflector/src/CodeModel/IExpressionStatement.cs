/*
 * Models a statement that evaluates a single expression.
 */
namespace Reflector.CodeModel
{
	public interface IExpressionStatement : IStatement
	{
		IExpression Expression { get; set; }
	}
}
