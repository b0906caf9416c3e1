namespace Melbenex.Tam.UI {
    sealed partial class TamSystemExplorer {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Control to expose a <see cref="TamTopology"/>.
        /// </summary>
        private TamExplorerControl _tamExplorerControl;
        private System.Windows.Forms.StatusStrip _mainStatusStrip;
        private Ookii.Dialogs.WinForms.TaskDialog _confirmTelemetryDialog;
        private Ookii.Dialogs.WinForms.TaskDialogButton _offlineButton;
        private Ookii.Dialogs.WinForms.TaskDialogButton _telemetryButton;

        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TamSystemExplorer));
            this._offlineButton = new Ookii.Dialogs.WinForms.TaskDialogButton(this.components);
            this._telemetryButton = new Ookii.Dialogs.WinForms.TaskDialogButton(this.components);
            this._mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this._tamExplorerControl = new Melbenex.Tam.UI.TamExplorerControl();
            this._confirmTelemetryDialog = new Ookii.Dialogs.WinForms.TaskDialog(this.components);
            System.Windows.Forms.ToolStripMenuItem exitMenu;
            System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
            System.Windows.Forms.ToolStripMenuItem samplesToolStripMenuItem;
            System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
            System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
            System.Windows.Forms.ToolStripSeparator fileSeparator;
            System.Windows.Forms.ToolStripSeparator helpSeparator;
            Melbenex.Windows.Forms.MenuStrip mainMenu;
            System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
            exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            samplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fileSeparator = new System.Windows.Forms.ToolStripSeparator();
            helpSeparator = new System.Windows.Forms.ToolStripSeparator();
            mainMenu = new Melbenex.Windows.Forms.MenuStrip();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitMenu
            // 
            exitMenu.Name = "exitMenu";
            exitMenu.Size = new System.Drawing.Size(152, 22);
            exitMenu.Text = "E&xit";
            exitMenu.Click += new System.EventHandler(this.OnExitToolStripMenuItemClick);
            // 
            // documentationToolStripMenuItem
            // 
            documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            documentationToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            documentationToolStripMenuItem.Text = "&Documentation";
            documentationToolStripMenuItem.ToolTipText = "Open document directory";
            documentationToolStripMenuItem.Click += new System.EventHandler(this.OnDocumentationToolStripMenuItemClick);
            // 
            // samplesToolStripMenuItem
            // 
            samplesToolStripMenuItem.Name = "samplesToolStripMenuItem";
            samplesToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            samplesToolStripMenuItem.Text = "Developer Sam&ples";
            samplesToolStripMenuItem.ToolTipText = "Opens TAM Software Sample Projects Archive";
            samplesToolStripMenuItem.Click += new System.EventHandler(this.OnSamplesToolStripMenuItemClick);
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            aboutToolStripMenuItem.Text = "&About TAM System Explorer";
            aboutToolStripMenuItem.ToolTipText = "Show information about this software";
            aboutToolStripMenuItem.Click += new System.EventHandler(this.OnAboutToolStripMenuItemClick);
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            fileSeparator,
            exitMenu});
            fileToolStripMenuItem.MergeIndex = 0;
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // fileSeparator
            // 
            fileSeparator.Name = "separator";
            fileSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // helpSeparator
            // 
            helpSeparator.Name = "toolStripSeparator1";
            helpSeparator.Size = new System.Drawing.Size(218, 6);
            // 
            // _mainStatusStrip
            // 
            this._mainStatusStrip.Location = new System.Drawing.Point(0, 743);
            this._mainStatusStrip.Name = "_mainStatusStrip";
            this._mainStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this._mainStatusStrip.ShowItemToolTips = true;
            this._mainStatusStrip.Size = new System.Drawing.Size(929, 22);
            this._mainStatusStrip.TabIndex = 2;
            this._mainStatusStrip.TabStop = true;
            // 
            // mainMenu
            // 
            mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            fileToolStripMenuItem,
            helpToolStripMenuItem});
            mainMenu.Location = new System.Drawing.Point(0, 0);
            mainMenu.Name = "mainMenu";
            mainMenu.Size = new System.Drawing.Size(929, 24);
            mainMenu.TabIndex = 1;
            mainMenu.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            documentationToolStripMenuItem,
            samplesToolStripMenuItem,
            helpSeparator,
            aboutToolStripMenuItem});
            helpToolStripMenuItem.MergeIndex = 100;
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            helpToolStripMenuItem.Text = "&Help";
            helpToolStripMenuItem.ToolTipText = "Help";
            // 
            // _tamExplorerControl
            // 
            this._tamExplorerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tamExplorerControl.Location = new System.Drawing.Point(0, 27);
            this._tamExplorerControl.MainMenu = mainMenu;
            this._tamExplorerControl.Name = "_tamExplorerControl";
            this._tamExplorerControl.Size = new System.Drawing.Size(929, 714);
            this._tamExplorerControl.TabIndex = 0;
            //
            // _offlineButton
            // 
            this._offlineButton.CommandLinkNote = "This machine has no access to the Internet. I prefer sending error reports manually upon request.\r\nSuch reports may contain path names and device parametrization which I will be able to review.";
            this._offlineButton.Text = "Decline";
            // 
            // _telemetryButton
            // 
            this._telemetryButton.CommandLinkNote = "Melbenex Motion AG improves this application based upon crash and usage data sent to a central server.\r\nNo sensible or personal information is transferred.";
            this._telemetryButton.Text = "Accept";
            // 
            // _confirmTelemetryDialog
            // 
            this._confirmTelemetryDialog.Buttons.Add(this._telemetryButton);
            this._confirmTelemetryDialog.Buttons.Add(this._offlineButton);
            this._confirmTelemetryDialog.ButtonStyle = Ookii.Dialogs.WinForms.TaskDialogButtonStyle.CommandLinks;
            this._confirmTelemetryDialog.Content = "We\'d like to get automated feedback about how this app performs.";
            this._confirmTelemetryDialog.CustomMainIcon = ((System.Drawing.Icon)(resources.GetObject("_confirmTelemetryDialog.CustomMainIcon")));
            this._confirmTelemetryDialog.EnableHyperlinks = true;
            this._confirmTelemetryDialog.Footer = resources.GetString("_confirmTelemetryDialog.Footer");
            this._confirmTelemetryDialog.FooterIcon = Ookii.Dialogs.WinForms.TaskDialogIcon.Information;
            this._confirmTelemetryDialog.MainInstruction = "Enable automatic feedback?";
            this._confirmTelemetryDialog.HyperlinkClicked += new System.EventHandler<Ookii.Dialogs.WinForms.HyperlinkClickedEventArgs>(this.OnTelemetryConfirmationHyperlinkClicked);
            // 
            // TamSystemExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 765);
            this.Controls.Add(this._tamExplorerControl);
            this.Controls.Add(this._mainStatusStrip);
            this.Controls.Add(mainMenu);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Melbenex.Tam.UI.Explorer.Properties.Settings.Default, "WindowLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = global::Melbenex.Tam.UI.Explorer.Properties.Settings.Default.WindowLocation;
            this.MainMenuStrip = mainMenu;
            this.MinimumSize = new System.Drawing.Size(172, 50);
            this.Name = "TamSystemExplorer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TAM System Explorer";
            this.UseSystemFont = true;
            this.Load += new System.EventHandler(this.OnLoad);
            mainMenu.ResumeLayout(false);
            mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
