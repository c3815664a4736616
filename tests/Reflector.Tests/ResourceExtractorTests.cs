/*
 * Exercises the resource-extractor add-in inside a real host: Load adds a separator and an
 * "E&xtract Resources" button to the Tools bar and Unload removes them, and clicking the button
 * writes an assembly's embedded resources to a folder. The extraction test saves a small assembly
 * with Reflection.Emit, loads it, makes it the browser's active item and clicks through
 * ClickAnswering, whose timer answers the folder dialog and captures the message box text.
 * Temporary folders are deleted in finally blocks, so they go even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using Reflector.CodeModel;
using Xunit;

namespace Reflector.Tests
{
	public class ResourceExtractorTests
	{
		[Fact]
		public void LoadPutsSeparatorAndButtonOnTheToolsBarAndUnloadTakesThemAway()
		{
			using (Reflector.Application application = new Reflector.Application(null))
			{
				ICommandBarItemCollection tools = Tools(application);
				ReflectorResourceExtractor extractor = new ReflectorResourceExtractor();

				extractor.Load(application);
				Assert.Equal(2, tools.Count);
				Assert.IsAssignableFrom<ICommandBarSeparator>(tools[0]);
				Assert.Equal("E&xtract Resources", Assert.IsAssignableFrom<ICommandBarButton>(tools[1]).Text);

				extractor.Unload();
				Assert.Equal(0, tools.Count);
			}
		}

		[Fact]
		public void ExtractWritesTheEmbeddedResourcesIntoTheChosenFolderAndSkipsNamesThatClimbOut()
		{
			// The target is a subfolder, so a resource named "../climbs.txt" would land in folder
			// itself, where the assertion below looks for it.
			string folder = NewFolder();
			string target = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
			try
			{
				using (Reflector.Application application = new Reflector.Application(null))
				{
					IAssemblyManager manager = (IAssemblyManager) application.GetService(typeof(IAssemblyManager));
					// Two embedded resources: "a.txt" holding "inside", and a name that climbs one
					// level out holding "outside".
					IAssembly assembly = manager.LoadFile(BuildAssembly(folder, "a.txt", "inside", ".." + Path.DirectorySeparatorChar + "climbs.txt", "outside"));
					// A linked file resource holds no bytes and is passed over.
					assembly.Resources.Insert(0, new Reflector.CodeModel.Memory.FileResource { Name = "linked.txt" });
					new ReflectorResourceExtractor().Load(application);
					((IAssemblyBrowser) application.GetService(typeof(IAssemblyBrowser))).ActiveItem = assembly;

					// Index 1 is the button; index 0 is the separator that Load adds first.
					string message = ClickAnswering((ICommandBarButton) Tools(application)[1], target);

					// Only a.txt is written: the linked file resource and the climbing name
					// produce no file, and the count in the message is 1.
					Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(target).Select(Path.GetFileName));
					Assert.Equal("inside", File.ReadAllText(Path.Combine(target, "a.txt")));
					Assert.False(File.Exists(Path.Combine(folder, "climbs.txt")));
					Assert.Equal("Successfully extracted 1 embedded resources from " + ((IAssemblyReference) assembly).Name, message);
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void ExtractWithNoAssemblySelectedAsksForTheAssemblyNode()
		{
			using (Reflector.Application application = new Reflector.Application(null))
			{
				new ReflectorResourceExtractor().Load(application);

				// With no active item, the click shows only the message box, so no folder is
				// needed.
				string message = ClickAnswering((ICommandBarButton) Tools(application)[1], null);

				Assert.Equal("In order to extract embedded resources, select the root assembly node.", message);
			}
		}

		internal static string NewFolder()
		{
			// The "N" format gives 32 hex digits without hyphens, so each call makes a fresh,
			// unique folder; StartTests uses it too.
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		}

		/// <summary>
		/// Saves an assembly of a new name, version 1.2.3.4, holding the given resources (name, text, ...).
		/// </summary>
		private static string BuildAssembly(string folder, params string[] namesAndTexts)
		{
			// A new name each time keeps the assembly from clashing with one already defined or
			// saved by an earlier run.
			AssemblyName name = new AssemblyName("Resources" + Guid.NewGuid().ToString("N"));
			name.Version = new Version(1, 2, 3, 4);
			// Save access lets the assembly be written to disk in the given folder.
			AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, folder);
			ModuleBuilder module = builder.DefineDynamicModule(name.Name, name.Name + ".dll");
			// The arguments come in pairs of name and text; an odd count would read past the end
			// at i + 1.
			for (int i = 0; i < namesAndTexts.Length; i += 2)
			{
				// Each text is stored as its UTF-8 bytes, so ReadAllText returns the same string.
				module.DefineManifestResource(namesAndTexts[i], new MemoryStream(Encoding.UTF8.GetBytes(namesAndTexts[i + 1])), ResourceAttributes.Public);
			}
			builder.Save(name.Name + ".dll");
			return Path.Combine(folder, name.Name + ".dll");
		}

		private static ICommandBarItemCollection Tools(IServiceProvider host)
		{
			// The items of the "Tools" command bar, where the add-in places its separator and
			// button.
			return ((ICommandBarManager) host.GetService(typeof(ICommandBarManager))).CommandBars["Tools"].Items;
		}

		/// <summary>
		/// Clicks the button while a Windows Forms timer, ticking on this thread inside the modal
		/// loops, answers the folder dialog with the given folder and closes the message box, whose
		/// text it returns. The dialogs' own fields are Mono's; after ten seconds every dialog is
		/// cancelled so that a test fails rather than hangs.
		/// </summary>
		private static string ClickAnswering(ICommandBarButton button, string folder)
		{
			// Stays null when no message box appears before the click returns.
			string message = null;
			int ticks = 0;
			using (Timer timer = new Timer())
			{
				// At 50 ms per tick, the 200-tick limit below comes to ten seconds.
				timer.Interval = 50;
				timer.Tick += delegate
				{
					ticks++;
					// A snapshot, because setting DialogResult closes a modal form and changes
					// OpenForms while it is being walked.
					foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
					{
						// Forms of another thread cannot be touched from here, and hidden ones are
						// not waiting for an answer.
						if (form.InvokeRequired || !form.Visible)
						{
							continue;
						}
						// Each field exists on one kind of dialog form only; Field returns null
						// for the others, so the `as` casts tell the folder dialog from the
						// message box.
						FolderBrowserDialog dialog = Field(form, "owner") as FolderBrowserDialog;
						string text = Field(form, "msgbox_text") as string;
						if (ticks > 200)
						{
							form.DialogResult = DialogResult.Cancel;
						}
						else if (dialog != null)
						{
							dialog.SelectedPath = folder;
							form.DialogResult = DialogResult.OK;
						}
						else if (text != null)
						{
							message = text;
							form.DialogResult = DialogResult.OK;
						}
					}
				};
				timer.Start();
				// PerformClick returns only after the modal dialogs close; they pump messages,
				// which is how the timer ticks while the click runs.
				button.PerformClick();
			}
			return message;
		}

		private static object Field(Form form, string name)
		{
			FieldInfo field = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
			// Null when the form's type declares no such instance field.
			return field == null ? null : field.GetValue(form);
		}
	}
}
