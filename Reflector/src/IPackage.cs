/*
 * Declares add-in loading with a service provider, and unloading.
 */
using System;

namespace Reflector
{
	public interface IPackage
	{
		void Load(IServiceProvider serviceProvider);
		void Unload();
	}
}
