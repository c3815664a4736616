namespace Reflector.CodeModel
{
	/// <summary>
	/// ElementType marked with an optional custom Modifier.
	/// </summary>
	public interface IOptionalModifier : IType
	{
		IType ElementType { get; }
		ITypeReference Modifier { get; }
	}
}
