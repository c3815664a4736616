/*
 * Models a for loop whose initializer and increment are statements, not expressions.
 */
namespace Reflector.CodeModel
{
	public interface IForStatement : IStatement
	{
		IStatement Initializer { get; set; }
		IExpression Condition { get; set; }
		IStatement Increment { get; set; }
        IBlockStatement Body { get; set; }
	}
}
