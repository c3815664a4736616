/*
 * Shows a dialog that loads the Reflector.Diff configuration section from the host's
 * IConfigurationManager, fills the controls from it, and writes every value back to that section
 * when OK is clicked. The version list is built from the folders under the Windows Framework
 * directory, sorted by name. Three handlers keep the controls consistent: Resolve Framework
 * enables the version list, Store enables the match count, and the match count ticks or unticks
 * Store. The constructor calls these handlers directly, because loading a value may change nothing
 * and so raise no event.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Reflector.Diff;
#endregion

namespace Reflector.Diff
{
	/// <summary>
	/// Edits the "Reflector.Diff" settings in the host configuration. Values are written only when
	/// OK is clicked.
	/// </summary>
	public class frmOptions : Form
	{
		#region Windows Forms Designer-generated code
		private CheckBox chkDocumentation;
		private ComboBox cboVersions;
		private Button cmdClearMatches;
		private TabControl tabMain;
		private TabPage pgResolution;
		private TabPage pgGeneral;
		private CheckBox chkStoreMatches;
		private NumericUpDown udMatches;
		private Label lblMatches;
		private Button cmdCancel;
		private Button cmdOK;
		private TabPage pgExport;
		private RadioButton optExportCurrent;
		private RadioButton optExportRecurse;
		private CheckBox chkResolveFramework;
		private IServiceProvider _serviceProvider;
		/// <summary>
		/// Set once in the constructor and written by cmdOK_Click, so loading and saving use the
		/// same section object.
		/// </summary>
		private IConfiguration _configuration;
		private Container components = null;

		public frmOptions(IServiceProvider serviceProvider)
        {
			this.InitializeComponent();
			
			_serviceProvider = serviceProvider;
			// The provider must supply an IConfigurationManager; otherwise the cast gives null and
			// the indexer on the next line throws.
			IConfigurationManager configMgr = (IConfigurationManager)_serviceProvider.GetService(typeof(IConfigurationManager));
			_configuration = configMgr["Reflector.Diff"];
			
			// bool.Parse accepts only "True" or "False" in any case, so any other stored text
			// throws FormatException and the form is not built.
			this.chkDocumentation.Checked = bool.Parse(_configuration.GetProperty("Documentation", bool.FalseString)); 
			this.chkResolveFramework.Checked = bool.Parse(_configuration.GetProperty("ResolveFramework", bool.TrueString));			
			// An unticked box raises no CheckedChanged, so the versions are enabled to match here.
			this.chkResolveFramework_CheckedChanged(this, EventArgs.Empty);
			// No Minimum or Maximum is set on udMatches, so its range is 0 to 100; a stored "150"
			// throws ArgumentOutOfRangeException, and non-numeric text throws in int.Parse.
			this.udMatches.Value = int.Parse(_configuration.GetProperty("MaxMatches", "20"));
			// Setting Value to 20, the designer value, raises no ValueChanged, so this call is
			// what ticks Store. A stored 0 leaves Store unticked, again with no CheckedChanged, so the
			// next call disables the matches to match.
			this.udMatches_ValueChanged(this, EventArgs.Empty);
			this.chkStoreMatches_CheckedChanged(this, EventArgs.Empty);
			// Any stored value other than "CurrentNode" selects the recursive export.
			this.optExportCurrent.Checked = _configuration.GetProperty("ExportDepth", "CurrentNode") == "CurrentNode";
			this.optExportRecurse.Checked = !this.optExportCurrent.Checked;

			DirectoryInfo dir = new DirectoryInfo(Environment.ExpandEnvironmentVariables(@"%SystemRoot%\Microsoft.net\Framework"));
			// Keeps version folders such as "v4.0.30319"; a missing Framework folder makes this
			// call throw DirectoryNotFoundException.
			DirectoryInfo[] directories = dir.GetDirectories("v?.*");
			// The listing order is not guaranteed (Mono gives the file system's order), so the
			// folders are sorted by name first and "second-to-last" below means the same everywhere.
			Array.Sort(directories, delegate (DirectoryInfo x, DirectoryInfo y) { return string.CompareOrdinal(x.Name, y.Name); });
			foreach (DirectoryInfo directory in directories)
			{
				// Drops the leading "v", so "v2.0.50727" becomes "2.0.50727".
				this.cboVersions.Items.Add(directory.Name.Substring(1));
			}
			int index = 0;
			if (!_configuration.HasProperty("RuntimeVersion"))
			{
				// With no stored version, the second-to-last listed entry is chosen. With no
				// entries at all, the index is -1 and nothing is selected.
				if (this.cboVersions.Items.Count > 1)
					index = this.cboVersions.Items.Count - 2;
				else
					index = this.cboVersions.Items.Count - 1;
			}
			else
			{
				// Counting stops at a match, so the first match wins. With no match, the first
				// entry is selected.
				int count = 0;
				foreach (string version in this.cboVersions.Items)
				{
					if (version == _configuration.GetProperty("RuntimeVersion"))
						index = count;
					else
						count++;
				}
			}
			// An index of -1 leaves the list with no selection.
			this.cboVersions.SelectedIndex = index;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.chkDocumentation = new CheckBox();
			this.cboVersions = new ComboBox();
			this.cmdClearMatches = new Button();
			this.tabMain = new TabControl();
			this.pgGeneral = new TabPage();
			this.pgResolution = new TabPage();
			this.chkResolveFramework = new CheckBox();
			this.udMatches = new NumericUpDown();
			this.lblMatches = new Label();
			this.chkStoreMatches = new CheckBox();
			this.pgExport = new TabPage();
			this.optExportRecurse = new RadioButton();
			this.optExportCurrent = new RadioButton();
			this.cmdCancel = new Button();
			this.cmdOK = new Button();
			this.tabMain.SuspendLayout();
			this.pgGeneral.SuspendLayout();
			this.pgResolution.SuspendLayout();
			((ISupportInitialize)(this.udMatches)).BeginInit();
			this.pgExport.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkDocumentation
			// 
			this.chkDocumentation.FlatStyle = FlatStyle.System;
			this.chkDocumentation.Location = new Point(8, 8);
			this.chkDocumentation.Name = "chkDocumentation";
			this.chkDocumentation.Size = new Size(144, 16);
			this.chkDocumentation.TabIndex = 0;
			this.chkDocumentation.Text = "Show Documentation";
			// 
			// cboVersions
			// 
			this.cboVersions.Location = new Point(184, 40);
			this.cboVersions.Name = "cboVersions";
			this.cboVersions.Size = new Size(128, 21);
			this.cboVersions.TabIndex = 1;
			// 
			// cmdClearMatches
			// 
			this.cmdClearMatches.FlatStyle = FlatStyle.System;
			this.cmdClearMatches.Location = new Point(184, 8);
			this.cmdClearMatches.Name = "cmdClearMatches";
			this.cmdClearMatches.Size = new Size(128, 23);
			this.cmdClearMatches.TabIndex = 2;
			this.cmdClearMatches.Text = "Clear Stored Matches";
			this.cmdClearMatches.Visible = false;
			// 
			// tabMain
			// 
			this.tabMain.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			this.tabMain.Controls.AddRange(new Control[] {
																										this.pgGeneral,
																										this.pgResolution,
																										this.pgExport});
			this.tabMain.Location = new Point(8, 8);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new Size(344, 112);
			this.tabMain.TabIndex = 3;
			// 
			// pgGeneral
			// 
			this.pgGeneral.Controls.AddRange(new Control[] {
																											this.chkDocumentation});
			this.pgGeneral.Location = new Point(4, 22);
			this.pgGeneral.Name = "pgGeneral";
			this.pgGeneral.Size = new Size(336, 86);
			this.pgGeneral.TabIndex = 1;
			this.pgGeneral.Text = "General";
			// 
			// pgResolution
			// 
			this.pgResolution.Controls.AddRange(new Control[] {
																												this.chkResolveFramework,
																												this.udMatches,
																												this.lblMatches,
																												this.chkStoreMatches,
																												this.cmdClearMatches,
																												this.cboVersions});
			this.pgResolution.Location = new Point(4, 22);
			this.pgResolution.Name = "pgResolution";
			this.pgResolution.Size = new Size(336, 86);
			this.pgResolution.TabIndex = 0;
			this.pgResolution.Text = "Resolution";
			// 
			// chkResolveFramework
			// 
			this.chkResolveFramework.FlatStyle = FlatStyle.System;
			this.chkResolveFramework.Location = new Point(8, 40);
			this.chkResolveFramework.Name = "chkResolveFramework";
			this.chkResolveFramework.Size = new Size(176, 16);
			this.chkResolveFramework.TabIndex = 7;
			this.chkResolveFramework.Text = "Resolve Framework to version";
			this.chkResolveFramework.CheckedChanged += new EventHandler(this.chkResolveFramework_CheckedChanged);
			// 
			// udMatches
			// 
			this.udMatches.Location = new Point(64, 8);
			this.udMatches.Name = "udMatches";
			this.udMatches.Size = new Size(48, 20);
			this.udMatches.TabIndex = 5;
			this.udMatches.Value = new decimal(20);
			this.udMatches.ValueChanged += new EventHandler(this.udMatches_ValueChanged);
			// 
			// lblMatches
			// 
			this.lblMatches.Location = new Point(112, 8);
			this.lblMatches.Name = "lblMatches";
			this.lblMatches.Size = new Size(48, 16);
			this.lblMatches.TabIndex = 6;
			this.lblMatches.Text = "matches";
			// 
			// chkStoreMatches
			// 
			this.chkStoreMatches.FlatStyle = FlatStyle.System;
			this.chkStoreMatches.Location = new Point(8, 8);
			this.chkStoreMatches.Name = "chkStoreMatches";
			this.chkStoreMatches.Size = new Size(56, 16);
			this.chkStoreMatches.TabIndex = 4;
			this.chkStoreMatches.Text = "Store";
			this.chkStoreMatches.CheckedChanged += new EventHandler(this.chkStoreMatches_CheckedChanged);
			// 
			// pgExport
			// 
			this.pgExport.Controls.AddRange(new Control[] {
																											this.optExportRecurse,
																											this.optExportCurrent});
			this.pgExport.Location = new Point(4, 22);
			this.pgExport.Name = "pgExport";
			this.pgExport.Size = new Size(336, 86);
			this.pgExport.TabIndex = 2;
			this.pgExport.Text = "Export";
			// 
			// optExportRecurse
			// 
			this.optExportRecurse.FlatStyle = FlatStyle.System;
			this.optExportRecurse.Location = new Point(8, 32);
			this.optExportRecurse.Name = "optExportRecurse";
			this.optExportRecurse.Size = new Size(296, 16);
			this.optExportRecurse.TabIndex = 1;
			this.optExportRecurse.Text = "Export current node and all subnodes";
			// 
			// optExportCurrent
			// 
			this.optExportCurrent.Checked = true;
			this.optExportCurrent.FlatStyle = FlatStyle.System;
			this.optExportCurrent.Location = new Point(8, 8);
			this.optExportCurrent.Name = "optExportCurrent";
			this.optExportCurrent.Size = new Size(216, 16);
			this.optExportCurrent.TabIndex = 0;
			this.optExportCurrent.TabStop = true;
			this.optExportCurrent.Text = "Export current node only";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.FlatStyle = FlatStyle.System;
			this.cmdCancel.Location = new Point(280, 130);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "Cancel";
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cmdOK.FlatStyle = FlatStyle.System;
			this.cmdOK.Location = new Point(200, 130);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 4;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			// 
			// frmOptions
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(360, 160);
			this.Controls.AddRange(new Control[] {
																									 this.cmdCancel,
																									 this.cmdOK,
																									 this.tabMain});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Options";
			this.tabMain.ResumeLayout(false);
			this.pgGeneral.ResumeLayout(false);
			this.pgResolution.ResumeLayout(false);
			((ISupportInitialize)(this.udMatches)).EndInit();
			this.pgExport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdOK_Click(object sender, EventArgs e)
		{
			_configuration.SetProperty("Documentation", this.chkDocumentation.Checked.ToString(), bool.FalseString);
			// The version is saved even when Resolve Framework is unticked, so the choice is kept
			// for the next load.
			_configuration.SetProperty("RuntimeVersion", cboVersions.SelectedItem.ToString());
			_configuration.SetProperty("ResolveFramework", this.chkResolveFramework.Checked.ToString());
			// Writing "0" when Store is unticked makes the next load leave Store unticked.
			_configuration.SetProperty("MaxMatches", chkStoreMatches.Checked ? this.udMatches.Value.ToString() : "0");
			_configuration.SetProperty("ExportDepth", this.optExportCurrent.Checked ? "CurrentNode" : "Recurse");
			// Setting DialogResult closes a modally shown form; Cancel closes it through its own
			// DialogResult without writing anything.
			this.DialogResult = DialogResult.OK;
		}

		private void chkResolveFramework_CheckedChanged(object sender, EventArgs e)
		{
			this.cboVersions.Enabled = this.chkResolveFramework.Checked;
		}

		private void chkStoreMatches_CheckedChanged(object sender, EventArgs e)
		{
			this.udMatches.Enabled = this.chkStoreMatches.Checked;
			this.lblMatches.Enabled = this.chkStoreMatches.Checked;
		}

		private void udMatches_ValueChanged(object sender, EventArgs e)
		{
			// Lowering the count to 0 unticks Store, whose handler then disables this spinner and
			// its label; ticking Store again re-enables them with the value still at 0.
			this.chkStoreMatches.Checked = (this.udMatches.Value > 0);
		}
	}
}
