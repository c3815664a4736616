namespace Reflector.CodeModel
{
	/// <summary>
	/// ElementType marked with a required custom Modifier.
	/// </summary>
	public interface IRequiredModifier : IType
	{
		IType ElementType { get; }
		ITypeReference Modifier { get; }
	}
}
