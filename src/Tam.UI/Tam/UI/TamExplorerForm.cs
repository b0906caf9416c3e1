/*
 * Wraps the explorer control in a form with a main menu and a status strip, and forwards topology,
 * node selection, auto-load and ConfigurationLoaded to the control's tree view. KeyPreview lets
 * OnKeyDown pass every key to the control's global key handler before the focused child sees it.
 */
using System;
using System.Windows.Forms;
using Melbenex.Windows.Forms;
using Ookii.Dialogs.WinForms;
using System.ComponentModel;
using System.Drawing;
using Melbenex.Tam.UI.Properties;
using Melbenex.Tam.UI.Design;
using Melbenex.Firmware;


namespace Melbenex.Tam.UI {
    /// <summary>
    /// Form with a TAM explorer user control to explore and diagnose TAM systems.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ResourceFinderDummy), "Melbenex.Tam.UI.Resources.TamExplorerForm.bmp")]
    [System.ComponentModel.Description("Form with a three-paned user control with tree view, scope, and properties editor to explore, configurate and analyze TAM systems.")]
    public class TamExplorerForm : ExtendedForm {

        #region fields used for user interface purposes
        private TamExplorerControl _tamExplorerControl;
        private StatusStrip _mainStatusStrip;
        private System.ComponentModel.IContainer _components;

        /// <summary>
        /// The name of the main menu status strip.
        /// </summary>
        public const string MainStatusStripName = "mainStatusStrip";

        #endregion fields used for user interface purposes

        #region Events
        /// <summary>
        /// Occurs when a TAM explorer loaded a configuration.
        /// </summary>
        public event EventHandler<ConfigurationLoadedEventArgs> ConfigurationLoaded {
            // Handlers are attached straight to the tree view's event; the form keeps no handler
            // list of its own.
            add { _tamExplorerControl.TreeView.ConfigurationLoaded += value; }
            remove { _tamExplorerControl.TreeView.ConfigurationLoaded -= value; }
        }
        #endregion


        #region Constructors

        /// <summary>
        /// Creates the TAM explorer (UI part) and initializes it with the default services.
        /// </summary>
        public TamExplorerForm() {
            InitializeComponent();
            // Replaces the designer name "_mainStatusStrip" so the strip can be found under
            // MainStatusStripName.
            _mainStatusStrip.Name = MainStatusStripName;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Whether to load the TAM configuration automatically whenever the TAM system was booted.
        /// </summary>
        [Category("Behavior")]
        [Description("Whether to load the TAM configuration automatically whenever the TAM system was booted.")]
        [DefaultValue(true)]
        public bool AutoLoadTamConfiguration {
            get { return _tamExplorerControl.TreeView.AutoLoadTamConfiguration; }
            set { _tamExplorerControl.TreeView.AutoLoadTamConfiguration = value; }
        }

        /// <summary>
        /// The current TAM topology.
        /// </summary>
        [Browsable(false)]
        public TamTopology Topology {
            get { return _tamExplorerControl.Topology; }
            set { _tamExplorerControl.Topology = value; }
        }

        /// <summary>
        /// The currently selected TAM node in the tree view; or <c>null</c>.
        /// </summary>
        [Browsable(false)]
        public ITamNode SelectedTamNode {
            get { return _tamExplorerControl.TreeView.SelectedTamNode; }
            set { _tamExplorerControl.TreeView.SelectedTamNode = value; }
        }

        #endregion Properties

        #region User interface handling

        /// <inheritdoc />
        protected override void OnKeyDown(KeyEventArgs e) {
            // Runs before base processing. With KeyPreview on, a key marked handled here (Pause,
            // F12, F5) does not reach the focused control.
            _tamExplorerControl.HandleGlobalKeys(e);
            base.OnKeyDown(e);
        }

        #endregion

        #region Dispose

        /// <inheritdoc />
        protected override void Dispose(bool disposing) {
            if (disposing && _components != null)
                _components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The main menu exists only as a local: it is handed to the explorer control, which
        /// spreads it to its panes, and set as MainMenuStrip. The Fill-docked explorer is added
        /// first, so the top menu and bottom status strip dock before it takes the remaining area.
        /// </summary>
        private void InitializeComponent() {
            Melbenex.Windows.Forms.MenuStrip mainMenu;
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(TamExplorerForm));
            this._mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this._tamExplorerControl = new Melbenex.Tam.UI.TamExplorerControl();
            mainMenu = new Melbenex.Windows.Forms.MenuStrip();
            this.SuspendLayout();
            // 
            // mainStatusStrip
            // 
            this._mainStatusStrip.Location = new System.Drawing.Point(0, 746);
            this._mainStatusStrip.Name = "_mainStatusStrip";
            this._mainStatusStrip.RenderMode = ToolStripRenderMode.Professional;
            this._mainStatusStrip.ShowItemToolTips = true;
            this._mainStatusStrip.Size = new System.Drawing.Size(1038, 24);
            this._mainStatusStrip.TabIndex = 2;
            this._mainStatusStrip.Text = "statusStrip";
            // 
            // _tamExplorerControl
            // 
            this._tamExplorerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tamExplorerControl.Location = new System.Drawing.Point(0, 24);
            this._tamExplorerControl.MainMenu = mainMenu;
            this._tamExplorerControl.Name = "_tamExplorerControl";
            this._tamExplorerControl.Size = new System.Drawing.Size(1038, 722);
            this._tamExplorerControl.TabIndex = 0;
            // 
            // mainMenu
            // 
            mainMenu.Location = new System.Drawing.Point(0, 0);
            mainMenu.Name = nameof(mainMenu);
            mainMenu.Size = new System.Drawing.Size(1038, 24);
            mainMenu.TabIndex = 1;
            mainMenu.Text = "menuStrip1";
            // 
            // TamExplorerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1038, 770);
            this.Controls.Add(this._tamExplorerControl);
            this.Controls.Add(mainMenu);
            this.Controls.Add(this._mainStatusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = mainMenu;
            this.Name = "TamExplorerForm";
            this.Text = "Tam System Explorer";
            this.UseSystemFont = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
