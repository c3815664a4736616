namespace Reflector.CodeModel
{
	/// <summary>
	/// The operators of a unary expression.
	/// </summary>
	public enum UnaryOperator
	{
	}
}
