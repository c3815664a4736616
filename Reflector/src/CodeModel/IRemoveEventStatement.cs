namespace Reflector.CodeModel
{
	/// <summary>
	/// Detaches Listener from Event.
	/// </summary>
	public interface IRemoveEventStatement : IStatement
	{
		IEventReferenceExpression Event { get; }
		IExpression Listener { get; }
	}
}
