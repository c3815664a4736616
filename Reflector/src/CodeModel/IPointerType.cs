namespace Reflector.CodeModel
{
	/// <summary>
	/// An unmanaged pointer to ElementType.
	/// </summary>
	public interface IPointerType : IType
	{
		IType ElementType { get; }
	}
}
