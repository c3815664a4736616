namespace Reflector.CodeModel
{
	/// <summary>
	/// Reads Property of Target.
	/// </summary>
	public interface IPropertyReferenceExpression : IExpression
	{
		IExpression Target { get; }
		IPropertyReference Property { get; }
	}
}
