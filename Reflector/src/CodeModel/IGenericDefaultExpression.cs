/*
 * Models a default-value expression for a generic argument.
 */
namespace Reflector.CodeModel
{
	public interface IGenericDefaultExpression : IExpression
	{
		IGenericArgument GenericArgument { get; set; }
	}
}
