/*
 * Models a using statement: variable, resource expression and its body block.
 */
namespace Reflector.CodeModel
{
	public interface IUsingStatement : IStatement
	{
		IExpression Variable { get; set; }
		IExpression Expression { get; set; }
		IBlockStatement Body { get; set; }
	}
}
