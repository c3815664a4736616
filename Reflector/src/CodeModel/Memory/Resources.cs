namespace Reflector.CodeModel.Memory
{
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// The texts of the code model, kept in Resources.resx beside this file and embedded in the
	/// program under this class's full name.
	/// </summary>
	internal static class Resources
	{
		private static ResourceManager resourceManager = new ResourceManager(typeof(Resources).FullName, typeof(Resources).Assembly);

		internal static string GetString(string name)
		{
			return resourceManager.GetString(name, CultureInfo.InvariantCulture);
		}
	}
}
