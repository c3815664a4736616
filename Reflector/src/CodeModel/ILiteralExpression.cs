/*
 * Models a literal expression that holds its value as an object.
 */
namespace Reflector.CodeModel
{
	public interface ILiteralExpression : IExpression
	{
		object Value { get; set; }
	}
}
