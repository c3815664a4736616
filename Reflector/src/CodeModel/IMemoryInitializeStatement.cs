/*
 * Models a memory initialize statement by offset, value and length.
 */
namespace Reflector.CodeModel
{
	public interface IMemoryInitializeStatement : IStatement
	{
		IExpression Offset { get; set; }
		IExpression Value { get; set; }
		IExpression Length { get; set; }
	}
}
