/*
 * Models a lock statement over an expression with a body block.
 */
namespace Reflector.CodeModel
{
	public interface ILockStatement : IStatement
	{
        IExpression Expression { get; set; }
        IBlockStatement Body { get; set; }
	}
}
