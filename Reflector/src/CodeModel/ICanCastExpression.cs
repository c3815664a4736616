/*
 * Models a cast-test node pairing an expression with a target type.
 */
namespace Reflector.CodeModel
{
	public interface ICanCastExpression : IExpression
	{
		IType TargetType { get; set; }
		IExpression Expression { get; set; }
	}
}
