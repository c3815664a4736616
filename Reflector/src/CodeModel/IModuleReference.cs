/*
 * Models a named module reference with a context, which resolves to a module.
 */
using System;

namespace Reflector.CodeModel
{
	public interface IModuleReference : IComparable
	{
		IModule Context { get; set; }
		
		IModule Resolve();
		
		string Name { get; set; }
	}
}
