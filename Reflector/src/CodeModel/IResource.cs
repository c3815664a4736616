namespace Reflector.CodeModel
{
	/// <summary>
	/// A resource of a module, known by its Name.
	/// </summary>
	public interface IResource
	{
		string Name { get; }
		IModule Module { get; }
	}
}
