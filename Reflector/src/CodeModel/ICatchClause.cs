/*
 * Models a catch clause by its variable, condition expression and body block.
 */
namespace Reflector.CodeModel
{
	public interface ICatchClause
	{
		IVariableDeclaration Variable { get; set; }
		IExpression Condition { get; set; }
		IBlockStatement Body { get; set; }
	}
}
