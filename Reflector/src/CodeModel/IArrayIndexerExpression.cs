/*
 * Models indexing a target expression by a collection of index expressions.
 */
namespace Reflector.CodeModel
{
	public interface IArrayIndexerExpression : IExpression
	{
		IExpression Target { get; set; }
		IExpressionCollection Indices { get; }
	}
}
