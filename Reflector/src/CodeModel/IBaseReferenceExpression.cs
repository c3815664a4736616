namespace Reflector.CodeModel
{
	/// <summary>
	/// The current instance seen as its base type.
	/// </summary>
	public interface IBaseReferenceExpression : IExpression
	{
	}
}
