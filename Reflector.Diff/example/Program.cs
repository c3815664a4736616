// Does the host's part for the diff options dialog: creates the program's own Reflector.Application
// (the loader, as Main does), shows frmOptions with it as the service provider, and then prints the
// "Reflector.Diff" section. IConfiguration cannot list its properties, so the names that frmOptions
// uses are asked for one by one.
using System;
using Reflector;
using Reflector.Diff;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		using (Reflector.Application application = new Reflector.Application(null))
		{
			using (frmOptions options = new frmOptions(application))
			{
				Console.WriteLine("Dialog closed with " + options.ShowDialog());
			}

			IConfigurationManager configurationManager = (IConfigurationManager) application.GetService(typeof(IConfigurationManager));
			IConfiguration section = configurationManager["Reflector.Diff"];
			foreach (string name in new string[] { "Documentation", "RuntimeVersion", "ResolveFramework", "MaxMatches", "ExportDepth" })
			{
				Console.WriteLine(name + (section.HasProperty(name) ? " = " + section.GetProperty(name) : " is not set"));
			}
		}
	}
}
