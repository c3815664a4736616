namespace Reflector.Text
{
	/// <summary>
	/// Stands where the code hides its own strings: hands each argument back as it is, decoding nothing.
	/// </summary>
	internal static class EncodedStrings
	{
		public static string Decode(string value)
		{
			return value;
		}
	}
}
