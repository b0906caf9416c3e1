/*
 * Hosts a three-pane explorer: a left column with the TAM tree view above an axis monitor, and a
 * right column with the scope above detail pages. InitializeComponent cross-links the tree view,
 * detail pages and scope, and MainMenu and Topology each pass one value to several panes. When the
 * tree view reports a loaded configuration, the scope either loads its saved configuration or
 * auto-loads its graph. Splitter positions are restored on the host form's Load and written back
 * on FormClosed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using System.IO;
using System.Windows.Forms;

using Melbenex.Configuration;
using Melbenex.Tam;
using Melbenex.Tam.UI.Properties;

namespace Melbenex.Tam.UI {
    /// <summary>
    /// User control with tree view, scope, and properties to explore and diagnose TAM systems.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ResourceFinderDummy), "Melbenex.Tam.UI.Resources.TamExplorerControl.bmp")]
    [System.ComponentModel.Description( "Three-paned user control with tree view, scope, and properties editor to explore, configurate and analyze TAM systems.")]
    public sealed class TamExplorerControl : UserControl {

        #region Fields

        internal const string ERROR_MESSAGE_BOX_CAPTION = "TAM explorer error";


        #region fields used for user interface purposes
        /// <summary>
        /// Outer vertical split: its fixed-width Panel1 holds the left column (_splitContainer3)
        /// and is collapsed by the expand button, while Panel2 holds the right column
        /// (_splitContainer2).
        /// </summary>
        private SplitContainer _splitContainer1;
        private SplitContainer _splitContainer2;
        private Melbenex.Tam.Scope.ScopeControl _scopeControl;
        private TamTreeView _tamTreeView;
        private DetailPages _detailPages;
        private SplitContainer _splitContainer3;
        private AxisMonitor _axisMonitor;
        private ToolStrip _toolStrip;
        #endregion


        /// <summary>
        /// Emergency stop key which cuts power off brutally.
        /// </summary>
        /// <remarks>This is an accessibility feature for blind people.</remarks>
        public const Keys EMERGENCY_KEYCODE = Keys.F12;

        /// <summary>
        /// Soft emergency stop key which cuts the power off softly (which maintains data integrity).
        /// </summary>
        /// <remarks>This is an accessibility feature for blind people.</remarks>
        public const Keys EMERGENCY_STOP_KEYCODE = Keys.Pause;

        #endregion

        /// <summary>
        /// Creates the TAM explorer control (UI part) and initializes it with the default services.
        /// </summary>
        public TamExplorerControl() {
            InitializeComponent();
            _tamTreeView.MoveSplash(_splitContainer1.Panel1);
        }

        #region Properties
        /// <summary>
        /// A menu strip already existing on the main form where additional menu items can be pasted into.
        /// </summary>
        [Category("Behavior")]
        [Description("A reference to the main menu used by the explorer")]
        [DefaultValue(null)]
        public ToolStrip MainMenu {
            get {
                // Only the scope's menu is read back, but the setter pushes the same strip to all
                // three panes, so they share one menu.
                return _scopeControl.MainMenu;
            }
            set {
                _scopeControl.MainMenu = value;
                _tamTreeView.MainMenu = value;
                _detailPages.MainMenu = value;
            }
        }

        /// <summary>
        /// The current TAM topology.
        /// </summary>
        [Browsable(false)]
        public TamTopology Topology {
            get { return TreeView.Topology; }
            set {
                TreeView.Topology = value;
                _axisMonitor.Topology = value;
            }
        }

        /// <summary>
        /// The tree view part of this control.
        /// </summary>
        [Category("Design")]
        [Description("The tree view part of this control.")]
        public TamTreeView TreeView {
            get { return _tamTreeView; }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Applies a stored splitter distance through Settings.Validate. An
        /// InvalidOperationException from validating or assigning the value is swallowed, so the
        /// designer's distance (356, 479 or 295) stays in place.
        /// </summary>
        private static void SetSplitterSafely(SplitContainer container, string settingName) {
            var settings = Settings.Instance;
            try {
                settings.Validate<int>(settingName, distance => container.SplitterDistance = (int)settings[settingName]);
            } catch (InvalidOperationException) {
                // default used
            }
        }

        private void OnTreeViewConfigurationLoaded(object sender, ConfigurationLoadedEventArgs e) {
            var scopeConfigurationPath = Tam.Scope.ScopeControl.ConfigurationPath;
            // The saved scope setup is restored only if the configuration was loaded
            // programmatically, without exception, and the scope configuration file exists. A
            // non-programmatic load or one that raised an exception falls back to the graph's
            // AutoLoad.
            if (e.Programmatically && !e.WithException && File.Exists(scopeConfigurationPath)) {
                _scopeControl.LoadConfiguration(scopeConfigurationPath, true);
            } else {
                _scopeControl.Scope.Graph.AutoLoad();
            }
        }
        #endregion


        /// <summary>
        /// Hides and shows the scope.
        /// </summary>
        private void OnExpandButtonClick(object sender, EventArgs e) {
            // The flag is read before toggling. Example: the left column is shown, so expanded =
            // true; Panel1 is hidden, the button is checked with the Expand image, and the right
            // column fills the control.
            bool expanded = !_splitContainer1.Panel1Collapsed;
            _splitContainer1.Panel1Collapsed = expanded;
            var expandButton = (ToolStripButton)sender;
            expandButton.Checked = expanded;
            expandButton.Image = expanded ? Resources.Expand : Resources.Collapse;
        }

        /// <summary>
        /// Global handling of keys.
        /// </summary>
        /// <param name="args">The key event args, whether the key was handled.</param>
        public void HandleGlobalKeys(KeyEventArgs args) {
            // Only Pause, F12 and F5 are marked handled; any other key passes through for normal
            // processing.
            switch (args.KeyCode) {
                case EMERGENCY_STOP_KEYCODE:
                    _axisMonitor.EmergencyStopAllAxes();
                    args.Handled = true;
                    break;
                case EMERGENCY_KEYCODE:
                    _axisMonitor.SwitchAllPowerSectionsOff();
                    args.Handled = true;
                    break;
                case Keys.F5:
                    _scopeControl.PerformStartStopButtonClick();
                    args.Handled = true;
                    break;
            }
        }

        /// <inheritdoc />
        protected override void OnLoad(EventArgs e) {
            // Restoring is hooked to the host form's Load and saving to its FormClosed, so the
            // stored distances are those the user left when the form closed.
            base.OnLoad(e);
            var form = FindForm();
            form.Load += (s, a) => {
                SetSplitterSafely(_splitContainer1, nameof(Settings.TreeViewWidth));
                SetSplitterSafely(_splitContainer3, nameof(Settings.TreeViewHeight));
                SetSplitterSafely(_splitContainer2, nameof(Settings.ScopeHeight));
            };
            form.FormClosed += (s, a) => {
                Settings.Instance.TreeViewWidth = _splitContainer1.SplitterDistance;
                Settings.Instance.TreeViewHeight = _splitContainer3.SplitterDistance;
                Settings.Instance.ScopeHeight = _splitContainer2.SplitterDistance;
            };
            // Inserts the hidden _toolStrip's expand button and separator (MergeIndex 0 and 1) at
            // the front of the scope's tool strip. This is the only place they appear, because
            // _toolStrip is invisible.
            ToolStripManager.Merge(_toolStrip, _scopeControl.ToolStrip);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Detail pages and tree view reference each other, the scope reports to the detail pages,
        /// and the tree view's ConfigurationLoaded drives the scope. Layout stays suspended on
        /// every container until all children are added.
        /// </summary>
        private void InitializeComponent() {
            this._axisMonitor = new Melbenex.Tam.UI.AxisMonitor();
            this._detailPages = new Melbenex.Tam.UI.DetailPages();
            this._tamTreeView = new Melbenex.Tam.UI.TamTreeView();
            this._splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._splitContainer3 = new System.Windows.Forms.SplitContainer();
            this._splitContainer2 = new System.Windows.Forms.SplitContainer();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._scopeControl = new Melbenex.Tam.Scope.ScopeControl();
            System.Windows.Forms.ToolStripButton expandButton = new System.Windows.Forms.ToolStripButton();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._splitContainer1.Panel1.SuspendLayout();
            this._splitContainer1.Panel2.SuspendLayout();
            this._splitContainer1.SuspendLayout();
            this._splitContainer3.Panel1.SuspendLayout();
            this._splitContainer3.Panel2.SuspendLayout();
            this._splitContainer3.SuspendLayout();
            this._splitContainer2.Panel1.SuspendLayout();
            this._splitContainer2.Panel2.SuspendLayout();
            this._splitContainer2.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _axisMonitor
            // 
            this._axisMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._axisMonitor.Location = new System.Drawing.Point(0, 0);
            this._axisMonitor.Name = "_axisMonitor";
            this._axisMonitor.Size = new System.Drawing.Size(356, 169);
            this._axisMonitor.TabIndex = 0;
            this._axisMonitor.Topology = null;
            // 
            // _detailPages
            // 
            this._detailPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this._detailPages.Location = new System.Drawing.Point(0, 0);
            this._detailPages.Name = "_detailPages";
            this._detailPages.Size = new System.Drawing.Size(452, 353);
            this._detailPages.TabIndex = 0;
            this._detailPages.TamTree = this._tamTreeView;
            // 
            // tamTreeView
            // 
            this._tamTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tamTreeView.Location = new System.Drawing.Point(0, 0);
            this._tamTreeView.Name = "_tamTreeView";
            this._tamTreeView.PropertyPages = this._detailPages;
            this._tamTreeView.SelectedTamNode = null;
            this._tamTreeView.Size = new System.Drawing.Size(356, 479);
            this._tamTreeView.TabIndex = 0;
            this._tamTreeView.Topology = null;
            this._tamTreeView.ConfigurationLoaded += this.OnTreeViewConfigurationLoaded;
            // 
            // splitContainer1
            // 
            this._splitContainer1.BackColor = System.Drawing.SystemColors.ControlDark;
            this._splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._splitContainer1.Location = new System.Drawing.Point(0, 0);
            this._splitContainer1.Name = "_splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this._splitContainer1.Panel1.Controls.Add(this._splitContainer3);
            this._splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this._splitContainer1.Panel1MinSize = 52;
            // 
            // splitContainer1.Panel2
            // 
            this._splitContainer1.Panel2.Controls.Add(this._splitContainer2);
            this._splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this._splitContainer1.Size = new System.Drawing.Size(814, 654);
            this._splitContainer1.SplitterDistance = 356;
            this._splitContainer1.SplitterWidth = 4;
            this._splitContainer1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this._splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer3.BackColor = System.Drawing.SystemColors.ControlDark;
            this._splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._splitContainer3.Location = new System.Drawing.Point(0, 0);
            this._splitContainer3.Name = "_splitContainer3";
            this._splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this._splitContainer3.Panel1.Controls.Add(this._tamTreeView);
            this._splitContainer3.Panel1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // splitContainer3.Panel2
            // 
            this._splitContainer3.Panel2.Controls.Add(this._axisMonitor);
            this._splitContainer3.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this._splitContainer3.Panel2MinSize = 72;
            this._splitContainer3.Size = new System.Drawing.Size(356, 654);
            this._splitContainer3.SplitterDistance = 479;
            this._splitContainer3.SplitterWidth = 4;
            this._splitContainer3.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this._splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // splitContainer2.Panel2
            // 
            this._splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this._splitContainer2.Location = new System.Drawing.Point(0, 0);
            this._splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this._splitContainer2.Name = "_splitContainer2";
            this._splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this._splitContainer2.Panel1.Controls.Add(this._toolStrip);
            this._splitContainer2.Panel1.Controls.Add(this._scopeControl);
            this._splitContainer2.Panel1MinSize = 100;
            this._splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // splitContainer2.Panel2
            // 
            this._splitContainer2.Panel2.Controls.Add(this._detailPages);
            this._splitContainer2.Panel2MinSize = 50;
            this._splitContainer2.BackColor = System.Drawing.SystemColors.ControlDark;
            this._splitContainer2.Size = new System.Drawing.Size(452, 654);
            this._splitContainer2.SplitterDistance = 295;
            this._splitContainer2.SplitterWidth = 4;
            this._splitContainer2.TabIndex = 0;
            // 
            // _toolStrip
            // 
            this._toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            expandButton,
            toolStripSeparator1});
            this._toolStrip.Location = new System.Drawing.Point(281, 0);
            this._toolStrip.Name = "_toolStrip";
            this._toolStrip.Size = new System.Drawing.Size(72, 25);
            this._toolStrip.TabIndex = 1;
            this._toolStrip.Visible = false;
            // 
            // expandButton
            // 
            expandButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            expandButton.Image = global::Melbenex.Tam.UI.Properties.Resources.Collapse;
            expandButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            expandButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            expandButton.MergeIndex = 0;
            expandButton.Name = "expandButton";
            expandButton.Size = new System.Drawing.Size(23, 22);
            expandButton.ToolTipText = "Horizontally expand or collapse scope.";
            expandButton.Click += this.OnExpandButtonClick;
            // 
            // toolStripSeparator
            // 
            toolStripSeparator1.MergeAction = System.Windows.Forms.MergeAction.Insert;
            toolStripSeparator1.MergeIndex = 1;
            toolStripSeparator1.Name = "toolStripSeparator";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // scopeControl
            // 
            this._scopeControl.AllowDrop = true;
            this._scopeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._scopeControl.BackColor = System.Drawing.SystemColors.Control;
            this._scopeControl.DetailPages = this._detailPages;
            this._scopeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scopeControl.Location = new System.Drawing.Point(0, 0);
            this._scopeControl.MainMenu = null;
            this._scopeControl.MinimumSize = new System.Drawing.Size(100, 100);
            this._scopeControl.Name = "_scopeControl";
            this._scopeControl.Size = new System.Drawing.Size(452, 295);
            this._scopeControl.TabIndex = 0;
            // 
            // TamExplorerControl
            // 
            this.Controls.Add(this._splitContainer1);
            this.Name = nameof(TamExplorerControl);
            this.Size = new System.Drawing.Size(814, 654);

            this._splitContainer1.Panel1.ResumeLayout(false);
            this._splitContainer1.Panel2.ResumeLayout(false);
            this._splitContainer1.ResumeLayout(false);
            this._splitContainer3.Panel1.ResumeLayout(false);
            this._splitContainer3.Panel2.ResumeLayout(false);
            this._splitContainer3.ResumeLayout(false);
            this._splitContainer2.Panel1.ResumeLayout(false);
            this._splitContainer2.Panel1.PerformLayout();
            this._splitContainer2.Panel2.ResumeLayout(false);
            this._splitContainer2.ResumeLayout(false);
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
