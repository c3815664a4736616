namespace Reflector.CodeModel
{
	/// <summary>
	/// Casts Expression to TargetType, giving null when it cannot.
	/// </summary>
	public interface ITryCastExpression : IExpression
	{
		IType TargetType { get; }
		IExpression Expression { get; }
	}
}
