namespace Reflector.CodeModel
{
	/// <summary>
	/// A case of a switch with the block it runs.
	/// </summary>
	public interface ISwitchCase
	{
		IBlockStatement Body { get; }
	}
}
