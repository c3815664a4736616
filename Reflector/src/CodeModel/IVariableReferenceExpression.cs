namespace Reflector.CodeModel
{
	/// <summary>
	/// Reads a local Variable.
	/// </summary>
	public interface IVariableReferenceExpression : IExpression
	{
		IVariableReference Variable { get; }
	}
}
