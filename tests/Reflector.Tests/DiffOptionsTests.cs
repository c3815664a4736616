using System.Linq;
using System.Windows.Forms;
using Reflector.Diff;
using Xunit;

namespace Reflector.Tests
{
	/// <summary>
	/// The diff options dialog on the "Reflector.Diff" section of the host that the loader creates. Needs
	/// SystemRoot=stubs/SystemRoot (versions v2.0.50727 and v4.0.30319) and MONO_IOMAP=all, as .ci/test sets.
	/// </summary>
	public class DiffOptionsTests
	{
		[Theory]
		// Nothing stored: the defaults, and the second-to-last version.
		[InlineData("", false, true, true, 20, false, "2.0.50727")]
		[InlineData("Documentation=True;ResolveFramework=False;MaxMatches=0;ExportDepth=Recurse;RuntimeVersion=4.0.30319",
			true, false, false, 0, true, "4.0.30319")]
		// Any ExportDepth other than "CurrentNode" selects the recursive export.
		[InlineData("MaxMatches=5;ExportDepth=Other;RuntimeVersion=2.0.50727", false, true, true, 5, true, "2.0.50727")]
		public void DialogShowsTheStoredSettings(string stored, bool documentation, bool resolve, bool store, int matches, bool recurse, string version)
		{
			using (Application host = new Application(null))
			using (frmOptions form = Open(host, stored))
			{
				Assert.Equal(documentation, Find<CheckBox>(form, "chkDocumentation").Checked);
				Assert.Equal(resolve, Find<CheckBox>(form, "chkResolveFramework").Checked);
				Assert.Equal(store, Find<CheckBox>(form, "chkStoreMatches").Checked);
				Assert.Equal(matches, Find<NumericUpDown>(form, "udMatches").Value);
				Assert.Equal(recurse, Find<RadioButton>(form, "optExportRecurse").Checked);
				Assert.Equal(!recurse, Find<RadioButton>(form, "optExportCurrent").Checked);
				ComboBox versions = Find<ComboBox>(form, "cboVersions");
				Assert.Equal(new[] { "2.0.50727", "4.0.30319" }, versions.Items.Cast<string>());
				Assert.Equal(version, versions.SelectedItem);
			}
		}

		[Fact]
		public void OkWritesTheSettingsBack()
		{
			using (Application host = new Application(null))
			{
				IConfiguration section = Section(host);
				using (frmOptions form = Open(host, ""))
				{
					Click(form, form.AcceptButton, DialogResult.OK);
				}
				Assert.Equal("False,2.0.50727,True,20,CurrentNode", Read(section));

				using (frmOptions form = Open(host, "Documentation=True"))
				{
					Find<CheckBox>(form, "chkDocumentation").Checked = false;
					Find<CheckBox>(form, "chkResolveFramework").Checked = false;
					Find<CheckBox>(form, "chkStoreMatches").Checked = false;
					Find<RadioButton>(form, "optExportRecurse").Checked = true;
					Find<ComboBox>(form, "cboVersions").SelectedItem = "4.0.30319";
					Click(form, form.AcceptButton, DialogResult.OK);
				}
				// Unticked Documentation equals its default, False, so the property is cleared.
				Assert.False(section.HasProperty("Documentation"));
				Assert.Equal("False,4.0.30319,False,0,Recurse", Read(section));
			}
		}

		[Fact]
		public void CancelWritesNothing()
		{
			using (Application host = new Application(null))
			using (frmOptions form = Open(host, "Documentation=True"))
			{
				Find<CheckBox>(form, "chkDocumentation").Checked = false;
				Find<CheckBox>(form, "chkStoreMatches").Checked = false;
				Find<RadioButton>(form, "optExportRecurse").Checked = true;
				Click(form, form.CancelButton, DialogResult.Cancel);
				Assert.Equal("True,,,,", Read(Section(host)));
			}
		}

		private static IConfiguration Section(Application host)
		{
			return ((IConfigurationManager) host.GetService(typeof(IConfigurationManager)))["Reflector.Diff"];
		}

		/// <summary>Stores the "name=value;..." settings, then creates the dialog with the loader as its service provider.</summary>
		private static frmOptions Open(Application host, string stored)
		{
			foreach (string[] pair in stored.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=')))
			{
				Section(host).SetProperty(pair[0], pair[1]);
			}
			return new frmOptions(host);
		}

		/// <summary>The section's values in the order that OK writes them, empty where absent (Documentation as False).</summary>
		private static string Read(IConfiguration section)
		{
			return section.GetProperty("Documentation", "False") + "," + string.Join(",",
				new[] { "RuntimeVersion", "ResolveFramework", "MaxMatches", "ExportDepth" }.Select(name => section.GetProperty(name, "")));
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T) form.Controls.Find(name, true).Single();
		}

		/// <summary>Shows the dialog (a button clicks only when it can be selected) and clicks the button.</summary>
		private static void Click(Form form, IButtonControl button, DialogResult expected)
		{
			form.Show();
			button.PerformClick();
			Assert.Equal(expected, form.DialogResult);
		}
	}
}
