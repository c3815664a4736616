namespace Reflector.CodeModel
{
	/// <summary>
	/// The constraint that a generic argument has a public parameterless constructor.
	/// </summary>
	public interface IDefaultConstructorConstraint : IType
	{
	}
}
