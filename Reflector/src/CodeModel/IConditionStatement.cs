/*
 * Models an if statement by its condition and its Then and Else blocks.
 */
namespace Reflector.CodeModel
{
	public interface IConditionStatement : IStatement
	{
		IExpression Condition { get; set; }
        IBlockStatement Then { get; set; }
        IBlockStatement Else { get; set; }
	}
}
