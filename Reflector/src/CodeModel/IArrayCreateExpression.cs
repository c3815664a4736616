/*
 * Models array creation by element type, dimension expressions and an initializer.
 */
namespace Reflector.CodeModel
{
	public interface IArrayCreateExpression : IExpression
	{
		IType Type { get; set; }
		IExpression Initializer { get; set; }
		
		IExpressionCollection Dimensions { get; }
	}
}
