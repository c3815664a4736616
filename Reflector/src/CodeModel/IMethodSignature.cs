/*
 * Describes a method signature by its this-pointer flags, calling convention, return type and
 * parameter list.
 */
namespace Reflector.CodeModel
{
	public interface IMethodSignature
	{
		bool HasThis { get; set; }
		bool ExplicitThis { get; set; }
		MethodCallingConvention CallingConvention { get; set; }
		
		IMethodReturnType ReturnType { get; set; }
		IParameterDeclarationCollection Parameters { get; }
	}
}
