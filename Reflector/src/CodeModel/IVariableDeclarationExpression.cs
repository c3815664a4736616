namespace Reflector.CodeModel
{
	/// <summary>
	/// Declares a local variable.
	/// </summary>
	public interface IVariableDeclarationExpression : IExpression
	{
		IVariableDeclaration Variable { get; }
	}
}
