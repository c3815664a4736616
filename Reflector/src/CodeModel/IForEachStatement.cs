/*
 * Models a foreach loop over an expression that binds a declared variable.
 */
namespace Reflector.CodeModel
{
	public interface IForEachStatement : IStatement
	{
		IVariableDeclaration Variable { get; set; }
		IExpression Expression { get; set; }
        IBlockStatement Body { get; set; }
	}
}
