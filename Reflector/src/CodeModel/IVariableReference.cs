/*
 * Identifies a variable by name and integer identifier, linking to its declaration.
 */
namespace Reflector.CodeModel
{
	public interface IVariableReference
	{
		string Name { get; set; }
		int Identifier { get; set; }
		IVariableDeclaration Variable { get; set; }
	}
}
