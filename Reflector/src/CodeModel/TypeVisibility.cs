namespace Reflector.CodeModel
{
	/// <summary>
	/// Type access levels, numbered like the low three bits of the type flags; the Nested members
	/// apply to types declared inside another type.
	/// </summary>
	public enum TypeVisibility
	{
		Private,
		Public,
		NestedPublic,
		NestedPrivate,
		NestedFamily,
		NestedAssembly,
		NestedFamilyAndAssembly,
		NestedFamilyOrAssembly
	}
}
