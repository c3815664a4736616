using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Resources;
using System.IO;
using Reflector;
using Reflector.CodeModel;

public class ReflectorResourceExtractor : IPackage
{
  private IAssemblyManager    _assemblyManager;
  private ICommandBarManager  _commandBarManager;
  private ICommandBarSeparator _commandBarSeparator;
  private ICommandBarButton    _commandBarButton;
  private IServiceProvider    _serviceProvider;

  public void Load(IServiceProvider serviceProvider)
  {
    _assemblyManager   = (IAssemblyManager)serviceProvider.GetService(typeof(IAssemblyManager));
    _commandBarManager = (ICommandBarManager)serviceProvider.GetService(typeof(ICommandBarManager));
    _serviceProvider   = serviceProvider;

    _commandBarSeparator = _commandBarManager.CommandBars["Tools"].Items.AddSeparator();
    _commandBarButton    = _commandBarManager.CommandBars["Tools"].Items.AddButton("E&xtract Resources", new EventHandler(CommandHandler));
  }

  private void CommandHandler(object sender, EventArgs e)
  {
    IAssemblyBrowser assemblyBrowser = (IAssemblyBrowser)_serviceProvider.GetService(typeof(IAssemblyBrowser));
    
    if(assemblyBrowser.ActiveItem is IAssembly)
    {
      FolderBrowserDialog folder = new FolderBrowserDialog();
      folder.ShowNewFolderButton = true;
      folder.RootFolder          = Environment.SpecialFolder.Desktop;
      folder.Description         = "Choose Destination Folder to which extracted resourses will be saved to."; 
    
      if(folder.ShowDialog() == DialogResult.OK)
      {
        int    count        = 0;
        string basePath     = Path.GetFullPath(folder.SelectedPath);
        // The prefix ends in a separator so a sibling such as "C:\out2" does not pass the
        // StartsWith test meant for "C:\out".
        string basePrefix   = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
        
        // Only embedded resources hold bytes to write; resources of another kind, such as linked
        // files, are skipped, uncounted.
        foreach( IResource item in ((IAssembly)assemblyBrowser.ActiveItem).Resources)
        {
          IEmbeddedResource resource = item as IEmbeddedResource;
          if(resource == null)
          {
            continue;
          }

          // Resource names come from the assembly and may hold ".." or rooted paths; after
          // normalizing, anything that lands outside the chosen folder is skipped, uncounted,
          // rather than written.
          string targetPath = Path.GetFullPath(Path.Combine(basePath, resource.Name));
          if(!targetPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
          {
            continue;
          }

          // File.Create overwrites an existing file of the same name without asking.
          using(Stream s = File.Create(targetPath))
          {
            s.Write(resource.Value, 0, resource.Value.Length);
          }
          // Counts only resources actually written, so the message excludes skipped ones.
          count++;
        }

        MessageBox.Show("Successfully extracted " + count.ToString() + " embedded resources from " + ((IAssembly)assemblyBrowser.ActiveItem).Name);
      }
    }
    else
    {
      MessageBox.Show("In order to extract embedded resources, select the root assembly node.");
    }
  }

  public void Unload()
  {
    // Unload removes exactly the two items Load added, using the references kept from AddSeparator
    // and AddButton.
    _commandBarManager.CommandBars["Tools"].Items.Remove(_commandBarButton);
    _commandBarManager.CommandBars["Tools"].Items.Remove(_commandBarSeparator);
  }
}
