// Part of the stand-in for the hosted application that Reflector.exe's loader creates (a whole host
// program, not rebuilt here): LoadFile reads an assembly file's name, version and manifest
// resources into the code model's in-memory classes and shows the assembly as a root node of the
// main window's tree. Members that no code of the project calls throw NotSupportedException.
using System;
using System.IO;
using System.Windows.Forms;
using Reflector.CodeModel;
using Reflector.CodeModel.Memory;

namespace Reflector
{
	internal class AssemblyManager : IAssemblyManager
	{
		private TreeView assemblyTree;

		public AssemblyManager(TreeView assemblyTree)
		{
			this.assemblyTree = assemblyTree;
		}

		public IAssembly LoadFile(string location)
		{
			System.Reflection.Assembly file = System.Reflection.Assembly.Load(File.ReadAllBytes(location));

			Reflector.CodeModel.Memory.Assembly assembly = new Reflector.CodeModel.Memory.Assembly();
			assembly.Name = file.GetName().Name;
			assembly.Version = file.GetName().Version;
			assembly.Location = location;
			assembly.AssemblyManager = this;

			// The resources are the assembly's; each names the module that holds it.
			Module module = new Module();
			module.Name = Path.GetFileName(location);
			module.Location = location;
			module.Assembly = assembly;
			assembly.Modules.Add(module);

			foreach (string name in file.GetManifestResourceNames())
			{
				EmbeddedResource resource = new EmbeddedResource();
				resource.Name = name;
				resource.Module = module;
				using (Stream stream = file.GetManifestResourceStream(name))
				{
					resource.Value = new byte[stream.Length];
					stream.Read(resource.Value, 0, resource.Value.Length);
				}
				assembly.Resources.Add(resource);
			}

			TreeNode node = new TreeNode(assembly.Name);
			node.Tag = assembly;
			this.assemblyTree.Nodes.Add(node);
			return assembly;
		}

		// Read by the code model's Assembly.Equals; null keeps its own comparison.
		public IAssemblyComparer Comparer
		{
			get { return null; }
			set { throw new NotSupportedException(); }
		}

		public event EventHandler AssemblyLoaded
		{
			add { throw new NotSupportedException(); }
			remove { throw new NotSupportedException(); }
		}

		public event EventHandler AssemblyUnloaded
		{
			add { throw new NotSupportedException(); }
			remove { throw new NotSupportedException(); }
		}

		public void SaveFile(IAssembly value, string location) { throw new NotSupportedException(); }
		public IAssembly Load(IAssemblyReference value, string localPath) { throw new NotSupportedException(); }
		public void Unload(IAssembly value) { throw new NotSupportedException(); }
		public IAssemblyCollection Assemblies { get { throw new NotSupportedException(); } }
		public IAssemblyResolver Resolver { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public bool Symbols { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
	}
}
