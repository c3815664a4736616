/*
 * Enumerates exception handler kinds: finally, catch, filter and fault blocks.
 */
namespace Reflector.CodeModel
{
	public enum ExceptionHandlerType
	{
		Finally,
		Catch,
		Filter,
		Fault
	}
}
