/*
 * Hosts a scope control above its property page in a horizontal split, under a Window menu whose
 * Close item closes the form. The title starts as the bare title and shows the first loaded file
 * when loaded data replaces the view. It returns to the bare title once the graph has no plots
 * left. F5 is routed to the scope's start/stop button.
 */
using Ookii.Dialogs.WinForms;
using System.ComponentModel;
using System.Windows.Forms;
using Melbenex.Tam.UI;
using Melbenex.Tam.UI.Properties;

namespace Melbenex.Tam.Scope
{
	internal sealed class ScopeForm : ExtendedForm
	{
		private const string BareTitle = "Data Viewer";
		private readonly IContainer components = null;
		private ScopeControl _scopeControl;
		private ScopePropertyPage _scopePropertyPage;

		public ScopeForm(ITamTree tamTree)
		{
			InitializeComponent();
			_scopePropertyPage.TamTree = tamTree;
			Text = BareTitle;
			Icon = Resources.Scope;
			((NationalInstruments.UI.WindowsForms.Graph)_scopeControl.Scope.Graph.Owner).PlotsChanged += OnGraphControlPlotsChanged;
		}

		public ScopeControl Scope => _scopeControl;

		private void OnExitToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			Close();
		}

		private void OnScopeControlDataLoaded(object sender, DataLoadedEventArgs e)
		{
			if (e.Replace)
			{
				var localPath = Melbenex.IO.PathUtils.GetRelativePath(e.FirstFile, Melbenex.Configuration.Workspace.Current.MeasurementPath);
				// A relative path starting with a dot, as for one leading up out of the
				// measurement folder, is replaced by the full file path.
				Text = (localPath.StartsWith(".") ? e.FirstFile : localPath) + " - Data Viewer";
			}
		}

		private void OnGraphControlPlotsChanged(object sender, CollectionChangeEventArgs e)
		{
			if (((NationalInstruments.UI.WindowsForms.WaveformGraph)sender).Plots.Count == 0)
				Text = BareTitle;
		}

		/// <summary>
		/// KeyPreview, set in InitializeComponent, lets the form see F5 before the focused child
		/// control does.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F5:
					_scopeControl.PerformStartStopButtonClick();
					e.Handled = true;
					break;
			}
			base.OnKeyDown(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_scopeControl = new ScopeControl();
			_scopePropertyPage = new ScopePropertyPage();
			Melbenex.Windows.Forms.MenuStrip menuStrip = new Melbenex.Windows.Forms.MenuStrip();
			ToolStripMenuItem fileToolStripMenuItem = new ToolStripMenuItem();
			ToolStripMenuItem exitToolStripMenuItem = new ToolStripMenuItem();
			SplitContainer splitContainer = new SplitContainer();
			menuStrip.SuspendLayout();
			splitContainer.Panel1.SuspendLayout();
			splitContainer.Panel2.SuspendLayout();
			splitContainer.SuspendLayout();
			SuspendLayout();
			menuStrip.Items.AddRange(new ToolStripItem[] {fileToolStripMenuItem});
			menuStrip.Location = new System.Drawing.Point(0, 0);
			menuStrip.Name = "menuStrip";
			menuStrip.Size = new System.Drawing.Size(625, 27);
			menuStrip.TabIndex = 1;
			fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {exitToolStripMenuItem});
			fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			fileToolStripMenuItem.Size = new System.Drawing.Size(71, 23);
			fileToolStripMenuItem.Text = "&Window";
			exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			exitToolStripMenuItem.Size = new System.Drawing.Size(111, 24);
			exitToolStripMenuItem.Text = "&Close";
			exitToolStripMenuItem.Click += OnExitToolStripMenuItemClick;
			_scopeControl.BackColor = System.Drawing.SystemColors.Control;
			_scopeControl.DetailPages = _scopePropertyPage;
			_scopeControl.Dock = DockStyle.Fill;
			_scopeControl.Location = new System.Drawing.Point(0, 0);
			_scopeControl.MainMenu = menuStrip;
			_scopeControl.MinimumSize = new System.Drawing.Size(317, 0);
			_scopeControl.Name = "_scopeControl";
			_scopeControl.Size = new System.Drawing.Size(625, 254);
			_scopeControl.TabIndex = 0;
			_scopeControl.DataLoaded += OnScopeControlDataLoaded;
			_scopePropertyPage.Dock = DockStyle.Fill;
			_scopePropertyPage.Location = new System.Drawing.Point(0, 0);
			_scopePropertyPage.Name = "_scopePropertyPage";
			_scopePropertyPage.Size = new System.Drawing.Size(625, 216);
			_scopePropertyPage.TabIndex = 0;
			_scopePropertyPage.TamTree = null;
			splitContainer.Dock = DockStyle.Fill;
			splitContainer.Location = new System.Drawing.Point(0, 27);
			splitContainer.Name = "splitContainer";
			splitContainer.Orientation = Orientation.Horizontal;
			splitContainer.Panel1.Controls.Add(_scopeControl);
			splitContainer.Panel1MinSize = 100;
			splitContainer.Panel2.Controls.Add(_scopePropertyPage);
			splitContainer.Panel2MinSize = 50;
			splitContainer.Size = new System.Drawing.Size(625, 476);
			splitContainer.SplitterDistance = 254;
			splitContainer.SplitterWidth = 6;
			splitContainer.TabIndex = 2;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(625, 503);
			Controls.Add(splitContainer);
			Controls.Add(menuStrip);
			KeyPreview = true;
			MainMenuStrip = menuStrip;
			Name = "ScopeForm";
			UseSystemFont = true;
			menuStrip.ResumeLayout(false);
			menuStrip.PerformLayout();
			splitContainer.Panel1.ResumeLayout(false);
			splitContainer.Panel2.ResumeLayout(false);
			splitContainer.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
