/*
 * Models a fixed statement by its variable, expression and body block.
 */
namespace Reflector.CodeModel
{
	public interface IFixedStatement : IStatement
	{
		IVariableDeclaration Variable { get; set; }
		IExpression Expression { get; set; }
        IBlockStatement Body { get; set; }
	}
}
