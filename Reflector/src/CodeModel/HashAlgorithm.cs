/*
 * Lists hash algorithm choices, and SHA1 implicitly takes 0x8004, after MD5.
 */
namespace Reflector.CodeModel
{
	public enum HashAlgorithm
	{
		None = 0,
		MD5 = 0x8003,
		SHA1
	}
}
