namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Base for the in-memory statement nodes; like Expression, it carries no state of its own.
	/// </summary>
	public abstract class Statement : IStatement
	{
		protected Statement()
		{
		}
	}
}
