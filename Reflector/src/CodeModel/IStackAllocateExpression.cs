namespace Reflector.CodeModel
{
	/// <summary>
	/// Allocates Expression elements of Type on the stack.
	/// </summary>
	public interface IStackAllocateExpression : IExpression
	{
		IType Type { get; }
		IExpression Expression { get; }
	}
}
