namespace Reflector.CodeModel
{
	/// <summary>
	/// The case a switch runs when no other case matches.
	/// </summary>
	public interface IDefaultCase : ISwitchCase
	{
	}
}
