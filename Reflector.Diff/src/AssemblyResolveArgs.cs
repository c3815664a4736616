/*
 * Event data carrying an assembly name fixed at construction and a codebase that any holder of the
 * object can set.
 */
using System;

namespace Reflector.Diff
{
	public class AssemblyResolveArgs : EventArgs
	{
		#region Constructors

		public AssemblyResolveArgs(string name) => _name = name;

		#endregion Constructors

		#region Properties

		public string Name => _name;

		public string Codebase
		{
			get { return _codebase; }
			set { _codebase = value; }
		}

		#endregion Properties

		#region Fields

		private string _name;
		/// <summary>
		/// Starts empty, not null, when never set.
		/// </summary>
		private string _codebase = string.Empty;

		#endregion Fields
	}
}
