// Stand-in for the hosted application that Reflector.exe's loader creates: the whole host program
// is not rebuilt here. It only lets the project's code run: a main window with a menu bar whose
// "Tools" menu is the "Tools" command bar, a tree with one root node per loaded assembly, and the
// services that the add-ins ask for.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Reflector
{
	public class Application : IServiceProvider, IDisposable
	{
		private IWindowManager windowManager;
		private Form mainWindow;
		private ToolStripMenuItem toolsMenu;
		private TreeView assemblyTree;
		private Dictionary<Type, object> services = new Dictionary<Type, object>();

		public Application(IWindowManager windowManager)
		{
			this.windowManager = windowManager;

			this.mainWindow = new Form();
			this.mainWindow.Text = "Reflector";
			this.mainWindow.Width = 800;
			this.mainWindow.Height = 600;

			this.assemblyTree = new TreeView();
			this.assemblyTree.Dock = DockStyle.Fill;
			this.assemblyTree.HideSelection = false;
			this.mainWindow.Controls.Add(this.assemblyTree);

			MenuStrip menuBar = new MenuStrip();
			this.toolsMenu = new ToolStripMenuItem("Tools");
			menuBar.Items.Add(this.toolsMenu);
			this.mainWindow.MainMenuStrip = menuBar;
			this.mainWindow.Controls.Add(menuBar);

			// The services that the add-ins ask for.
			this.services[typeof(IConfigurationManager)] = new ConfigurationManager();
		}

		public object GetService(Type serviceType)
		{
			object service;
			return this.services.TryGetValue(serviceType, out service) ? service : null;
		}

		public void Run()
		{
			System.Windows.Forms.Application.Run(this.mainWindow);
		}

		public void Dispose()
		{
			this.mainWindow.Dispose();
		}
	}
}
