/*
 * Models a named argument that assigns a value to a member reference.
 */
namespace Reflector.CodeModel
{
	public interface INamedArgumentExpression : IExpression
	{
		IMemberReference Member { get; set; }
		IExpression Value { get; set; }
	}
}
