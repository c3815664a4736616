namespace Reflector.CodeModel
{
	/// <summary>
	/// A namespace with the types declared in it.
	/// </summary>
	public interface INamespace
	{
		string Name { get; }
		ITypeDeclarationCollection Types { get; }
	}
}
