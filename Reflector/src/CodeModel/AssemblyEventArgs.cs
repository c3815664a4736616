/*
 * Event argument that carries one assembly, set once in the constructor and exposed read-only.
 */
namespace Reflector.CodeModel {
	using System;

	public class AssemblyEventArgs : EventArgs {
		private IAssembly assembly;

		public AssemblyEventArgs(IAssembly value) {
			this.assembly = value;
		}

		public IAssembly Assembly {
			get { return this.assembly; }
		}
	}
}
