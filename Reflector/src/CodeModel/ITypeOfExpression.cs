namespace Reflector.CodeModel
{
	/// <summary>
	/// The runtime type object of Type.
	/// </summary>
	public interface ITypeOfExpression : IExpression
	{
		IType Type { get; }
	}
}
