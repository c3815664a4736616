/*
 * Models a reference-address node wrapping a single inner expression.
 */
namespace Reflector.CodeModel
{
	public interface IAddressReferenceExpression : IExpression
	{
		IExpression Expression { get; set; }
	}
}
