/*
 * Models a conditional expression that chooses between Then and Else by Condition.
 */
namespace Reflector.CodeModel
{
	public interface IConditionExpression : IExpression
	{
		IExpression Condition { get; set; }
		IExpression Then { get; set; }
		IExpression Else { get; set; }
	}
}
