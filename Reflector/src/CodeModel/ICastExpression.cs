/*
 * Models casting an inner expression to a target type.
 */
namespace Reflector.CodeModel
{
	public interface ICastExpression : IExpression
	{
		IType TargetType { get; set; }
		IExpression Expression { get; set; }
	}
}
