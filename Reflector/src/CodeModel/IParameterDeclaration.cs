namespace Reflector.CodeModel
{
	/// <summary>
	/// A parameter with its type, an optional default value and its attributes.
	/// </summary>
	public interface IParameterDeclaration : IParameterReference
	{
		IType ParameterType { get; set; }
		IExpression DefaultValue { get; set; }
		ICustomAttributeCollection Attributes { get; }
	}
}
