using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using Reflector.CodeModel;
using Xunit;

namespace Reflector.Tests
{
	public class HostServicesTests
	{
		[Fact]
		public void LoadFileGivesTheEmbeddedResourcesByNameAndBytes()
		{
			string folder = NewFolder();
			try
			{
				using (Reflector.Application application = new Reflector.Application(null))
				{
					IAssemblyManager manager = (IAssemblyManager) application.GetService(typeof(IAssemblyManager));
					IAssembly assembly = manager.LoadFile(BuildAssembly(folder, "b.bin", "second", "a.txt", "first"));

					IEmbeddedResource[] resources = assembly.Resources.Cast<IEmbeddedResource>().OrderBy(r => r.Name).ToArray();
					Assert.Equal(new[] { "a.txt", "b.bin" }, resources.Select(r => r.Name));
					Assert.Equal(Encoding.UTF8.GetBytes("first"), resources[0].Value);
					Assert.Equal(Encoding.UTF8.GetBytes("second"), resources[1].Value);
					Assert.Same(assembly, resources[0].Module.Assembly);
					Assert.Equal(new Version(1, 2, 3, 4), ((IAssemblyReference) assembly).Version);
					Assert.Same(manager, assembly.AssemblyManager);
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		internal static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		}

		/// <summary>
		/// Saves an assembly of a new name, version 1.2.3.4, holding the given resources (name, text, ...).
		/// </summary>
		internal static string BuildAssembly(string folder, params string[] namesAndTexts)
		{
			AssemblyName name = new AssemblyName("Resources" + Guid.NewGuid().ToString("N"));
			name.Version = new Version(1, 2, 3, 4);
			AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, folder);
			ModuleBuilder module = builder.DefineDynamicModule(name.Name, name.Name + ".dll");
			for (int i = 0; i < namesAndTexts.Length; i += 2)
			{
				module.DefineManifestResource(namesAndTexts[i], new MemoryStream(Encoding.UTF8.GetBytes(namesAndTexts[i + 1])), ResourceAttributes.Public);
			}
			builder.Save(name.Name + ".dll");
			return Path.Combine(folder, name.Name + ".dll");
		}
	}
}
