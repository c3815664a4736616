namespace Reflector.CodeModel
{
	/// <summary>
	/// The list of the variable arguments passed to a varargs method.
	/// </summary>
	public interface IArgumentListExpression : IExpression
	{
	}
}
