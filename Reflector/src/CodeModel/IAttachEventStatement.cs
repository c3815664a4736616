/*
 * Models attaching a listener expression to an event reference expression.
 */
namespace Reflector.CodeModel
{
    public interface IAttachEventStatement : IStatement
    {
        IEventReferenceExpression Event { get; set; }
        IExpression Listener { get; set; }
    }
}
