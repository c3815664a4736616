namespace Reflector.CodeModel
{
	/// <summary>
	/// The current instance.
	/// </summary>
	public interface IThisReferenceExpression : IExpression
	{
	}
}
