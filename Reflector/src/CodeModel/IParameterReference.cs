namespace Reflector.CodeModel
{
	/// <summary>
	/// Points to a parameter by its Name.
	/// </summary>
	public interface IParameterReference
	{
		string Name { get; set; }
	}
}
