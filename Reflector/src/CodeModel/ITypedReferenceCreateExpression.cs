namespace Reflector.CodeModel
{
	/// <summary>
	/// Makes a typed reference to Expression.
	/// </summary>
	public interface ITypedReferenceCreateExpression : IExpression
	{
		IExpression Expression { get; }
	}
}
