/*
 * Models delegate creation from delegate type, target expression and method reference.
 */
namespace Reflector.CodeModel
{
	public interface IDelegateCreateExpression : IExpression
	{
		ITypeReference DelegateType { get; set; }
		IExpression Target { get; set; }
		IMethodReference Method { get; set; }
	}
}
