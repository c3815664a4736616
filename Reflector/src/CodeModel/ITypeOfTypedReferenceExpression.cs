namespace Reflector.CodeModel
{
	/// <summary>
	/// The type held by a typed reference.
	/// </summary>
	public interface ITypeOfTypedReferenceExpression : IExpression
	{
		IExpression Expression { get; }
	}
}
