/*
 * Models an out-address node wrapping a single inner expression.
 */
namespace Reflector.CodeModel
{
	public interface IAddressOutExpression : IExpression
	{
		IExpression Expression { get; set; }
	}
}
