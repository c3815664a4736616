/*
 * Models a statement tagged with a label name.
 */
namespace Reflector.CodeModel
{
	public interface ILabeledStatement : IStatement
	{
		string Name { get; set; }
		IStatement Statement { get; set; }
	}
}
