namespace Reflector.CodeModel
{
	/// <summary>
	/// Points to a property; Parameters are the indexer parameters, and Resolve returns its full
	/// declaration.
	/// </summary>
	public interface IPropertyReference : IMemberReference
	{
		IType PropertyType { get; set; }
		IParameterDeclarationCollection Parameters { get; }
		IPropertyDeclaration Resolve();
	}
}
