/*
 * Models a block statement holding a collection of nested statements.
 */
namespace Reflector.CodeModel
{
	public interface IBlockStatement : IStatement
	{
		IStatementCollection Statements { get; }
	}
}
