/*
 * Models accessing a field reference on a target expression.
 */
namespace Reflector.CodeModel
{
	public interface IFieldReferenceExpression : IExpression
	{
		IExpression Target { get; set; }
		IFieldReference Field { get; set; }
	}
}
