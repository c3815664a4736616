namespace Reflector.CodeModel
{
	/// <summary>
	/// A pointer to a function of the given signature.
	/// </summary>
	public interface IFunctionPointer : IType, IMethodSignature
	{
	}
}
