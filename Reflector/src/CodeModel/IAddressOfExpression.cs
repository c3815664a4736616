/*
 * Models taking the address of a wrapped inner expression.
 */
namespace Reflector.CodeModel
{
	public interface IAddressOfExpression : IExpression
	{
		IExpression Expression { get; set; }
	}
}
