/*
 * Models accessing an event reference on a target expression.
 */
namespace Reflector.CodeModel
{
	public interface IEventReferenceExpression : IExpression
	{
		IExpression Target { get; set; }
		IEventReference Event { get; set; }
	}
}
