/*
 * Models an expression referring to a method parameter by IParameterReference.
 */
namespace Reflector.CodeModel
{
	public interface IArgumentReferenceExpression : IExpression
	{
		IParameterReference Parameter { get; set; }
	}
}
