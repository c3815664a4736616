/*
 * Enumerates generic parameter variance: non-variant, covariant or contravariant.
 */
namespace Reflector.CodeModel
{
	public enum GenericParameterVariance
	{
		NonVariant,
		Covariant,
		Contravariant,
	}
}
