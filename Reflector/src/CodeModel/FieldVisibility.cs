/*
 * Enumerates field access levels, numbered from zero in declaration order.
 */
namespace Reflector.CodeModel
{
	public enum FieldVisibility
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
