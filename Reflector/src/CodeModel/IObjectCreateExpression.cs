namespace Reflector.CodeModel
{
	/// <summary>
	/// Creates an object by calling Constructor with Arguments.
	/// </summary>
	public interface IObjectCreateExpression : IExpression
	{
		IMethodReference Constructor { get; }
		IExpressionCollection Arguments { get; }
	}
}
