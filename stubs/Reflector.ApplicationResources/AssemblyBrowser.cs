// Part of the stand-in for the hosted application that Reflector.exe's loader creates (a whole host
// program, not rebuilt here): the active item follows the node selected in the main window's tree.
using System;
using System.Windows.Forms;

namespace Reflector
{
	internal class AssemblyBrowser : IAssemblyBrowser
	{
		private object activeItem;

		public AssemblyBrowser(TreeView assemblyTree)
		{
			assemblyTree.AfterSelect += new TreeViewEventHandler(this.AssemblyTree_AfterSelect);
		}

		public event EventHandler ActiveItemChanged;

		public object ActiveItem
		{
			get
			{
				return this.activeItem;
			}
			set
			{
				if (this.activeItem != value)
				{
					this.activeItem = value;
					if (this.ActiveItemChanged != null)
					{
						this.ActiveItemChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private void AssemblyTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.ActiveItem = e.Node.Tag;
		}
	}
}
