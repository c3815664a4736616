/*
 * Models a method reference accessed on a target expression.
 */
namespace Reflector.CodeModel
{
	public interface IMethodReferenceExpression : IExpression
	{
		IExpression Target { get; set; }
		IMethodReference Method { get; set; }
	}
}
