// Stand-in for the hosted application that Reflector.exe's loader creates: the whole host program
// is not rebuilt here. It only lets the project's code run: a main window with a menu bar whose
// "Tools" menu is the "Tools" command bar, a tree with one root node per loaded assembly, and the
// services that the add-ins ask for.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Reflector.CodeModel;

namespace Reflector
{
	public class Application : IServiceProvider, IDisposable
	{
		private IWindowManager windowManager;
		private Form mainWindow;
		private ToolStripMenuItem toolsMenu;
		private TreeView assemblyTree;
		private Dictionary<Type, object> services = new Dictionary<Type, object>();
		private List<IPackage> packages = new List<IPackage>();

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
			this.services[typeof(IAssemblyManager)] = new AssemblyManager(this.assemblyTree);
			this.services[typeof(IAssemblyBrowser)] = new AssemblyBrowser(this.assemblyTree);
			this.services[typeof(ICommandBarManager)] = new CommandBarManager(this.toolsMenu);
			this.services[typeof(IConfigurationManager)] = new ConfigurationManager();
		}

		public object GetService(Type serviceType)
		{
			object service;
			return this.services.TryGetValue(serviceType, out service) ? service : null;
		}

		// The command line is read here, not in the constructor, so that a host created inside
		// another program (a test runner) leaves that program's arguments alone.
		public void Run()
		{
			string[] arguments = Environment.GetCommandLineArgs();
			for (int i = 1; i < arguments.Length; i++)
			{
				if (arguments[i].StartsWith("/addin:"))
				{
					// Each public add-in class of the file is created and loaded with this host.
					foreach (Type type in System.Reflection.Assembly.LoadFrom(arguments[i].Substring(7)).GetExportedTypes())
					{
						if (typeof(IPackage).IsAssignableFrom(type) && !type.IsAbstract)
						{
							IPackage package = (IPackage) Activator.CreateInstance(type);
							package.Load(this);
							this.packages.Add(package);
						}
					}
				}
				else
				{
					((IAssemblyManager) this.services[typeof(IAssemblyManager)]).LoadFile(arguments[i]);
				}
			}
			System.Windows.Forms.Application.Run(this.mainWindow);
		}

		public void Dispose()
		{
			foreach (IPackage package in this.packages)
			{
				package.Unload();
			}
			this.mainWindow.Dispose();
		}
	}
}
