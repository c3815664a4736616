/*
 * Models a do loop by its condition expression and body block.
 */
namespace Reflector.CodeModel 
{
    public interface IDoStatement : IStatement 
    {
        IExpression Condition { get; set; }
        IBlockStatement Body { get; set; }
    }
}
