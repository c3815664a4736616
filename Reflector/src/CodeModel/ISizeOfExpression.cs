namespace Reflector.CodeModel
{
	/// <summary>
	/// The size in bytes of a type.
	/// </summary>
	public interface ISizeOfExpression : IExpression
	{
		IType Type { get; }
	}
}
