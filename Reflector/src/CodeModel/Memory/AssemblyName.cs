/*
 * An empty class with only a parameterless constructor and no state.
 */
namespace Reflector.CodeModel.Memory {
	using System;

	public class AssemblyName
	{
		public AssemblyName()
		{
		}
	}
}
