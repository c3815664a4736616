/*
 * Holds one unmanaged resource: object-typed type and name, language, code page and raw bytes.
 */
namespace Reflector.CodeModel
{
	public interface IUnmanagedResource
	{
		object Type { get; set; }
		object Name { get; set; }
		int Language { get; set; }
		int CodePage { get; set; }
		byte[] Value { get; set; }
	}
}
