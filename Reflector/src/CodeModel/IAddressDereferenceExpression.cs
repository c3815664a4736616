/*
 * Models dereferencing an address, wrapping the expression that yields it.
 */
namespace Reflector.CodeModel
{
	public interface IAddressDereferenceExpression : IExpression
	{
		IExpression Expression { get; set; }
	}
}
