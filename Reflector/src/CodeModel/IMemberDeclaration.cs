namespace Reflector.CodeModel
{
	/// <summary>
	/// Base of the member declarations; each can carry attributes.
	/// </summary>
	public interface IMemberDeclaration : ICustomAttributeProvider
	{
	}
}
