namespace Reflector.CodeModel
{
	/// <summary>
	/// A managed reference (by-ref) to ElementType.
	/// </summary>
	public interface IReferenceType : IType
	{
		IType ElementType { get; }
	}
}
