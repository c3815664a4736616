namespace Reflector.CodeModel
{
	/// <summary>
	/// Names a type, e.g. as the target of a static member.
	/// </summary>
	public interface ITypeReferenceExpression : IExpression
	{
		ITypeReference Type { get; }
	}
}
