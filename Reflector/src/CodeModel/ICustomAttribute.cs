/*
 * Models an attribute application by constructor reference and argument expressions.
 */
namespace Reflector.CodeModel
{
	public interface ICustomAttribute
	{
		IMethodReference Constructor { get; set; }
		IExpressionCollection Arguments { get; }
	}
}
