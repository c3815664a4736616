/*
 * Models assignment of an expression's value to a target expression.
 */
namespace Reflector.CodeModel
{
	public interface IAssignExpression : IExpression
	{
		IExpression Target { get; set; }
		IExpression Expression { get; set; }
	}
}
