/*
 * Models a return statement that carries the returned expression.
 */
namespace Reflector.CodeModel
{
	public interface IMethodReturnStatement : IStatement
	{
		IExpression Expression { get; set; }
	}
}
