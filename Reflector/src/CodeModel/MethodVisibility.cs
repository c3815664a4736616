namespace Reflector.CodeModel
{
	/// <summary>
	/// Method access levels, from the narrowest at the top to Public at the bottom, numbered like
	/// the low three bits of the method flags.
	/// </summary>
	public enum MethodVisibility
	{
		PrivateScope,
		Private,
		FamilyAndAssembly,
		Assembly,
		Family,
		FamilyOrAssembly,
		Public
	}
}
