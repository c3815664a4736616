namespace Reflector.CodeModel
{
	/// <summary>
	/// Reads an indexed property of Target at Indices.
	/// </summary>
	public interface IPropertyIndexerExpression : IExpression
	{
		IPropertyReferenceExpression Target { get; }
		IExpressionCollection Indices { get; }
	}
}
