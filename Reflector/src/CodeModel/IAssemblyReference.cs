/*
 * Describes an assembly reference by name, version, culture, key data, hash and retargetable flag,
 * with a settable module Context and a Resolve method returning an IAssembly.
 */
using System;

namespace Reflector.CodeModel
{
	public interface IAssemblyReference : IComparable
	{
		IModule Context { get; set; }
		
		IAssembly Resolve();
		
		string Name { get; set; }
		Version Version { get; set; }
		string Culture { get; set; }
		byte[] PublicKey { get; set; }		
		byte[] PublicKeyToken { get; set; }		
		byte[] HashValue { get; set; }
		bool Retargetable { get; set; }
	}
}
