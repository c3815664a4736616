/*
 * Extends a variable reference with its declared type and a Pinned flag.
 */
namespace Reflector.CodeModel
{
	public interface IVariableDeclaration : IVariableReference
	{
		IType VariableType { get; set; }
		bool Pinned { get; set; }
	}
}
