/*
 * Declares loading, saving and unloading of assemblies, exposes AssemblyLoaded and
 * AssemblyUnloaded events, and holds the loaded assemblies plus a settable comparer, resolver and
 * symbols flag.
 */
using System;

namespace Reflector.CodeModel
{
	public interface IAssemblyManager
	{
		event EventHandler AssemblyLoaded;
		event EventHandler AssemblyUnloaded;

		IAssembly LoadFile(string location);
		void SaveFile(IAssembly value, string location);

		IAssembly Load(IAssemblyReference value, string localPath);
		void Unload(IAssembly value);
		
		IAssemblyCollection Assemblies { get; }
		IAssemblyComparer Comparer { get; set; }
		IAssemblyResolver Resolver { get; set; }

		bool Symbols { get; set; }
	}
}
