/*
 * Hosts the explorer control in a main window that keeps its size, position and maximized state in
 * user settings, retitles itself when the workspace changes, and opens documentation folders
 * through the shell. The constructor registers workspace folders and the change handler before
 * building the controls, and Dispose removes that handler. Window geometry is applied in OnLoad,
 * checked against the visible screens in OnShown and saved in OnFormClosed. OnShown also starts
 * telemetry, asking for consent through the dialog and passing reported exceptions to the failure
 * message.
 */
using Ookii.Dialogs.WinForms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Configuration;
using Melbenex.Tam.UI.Explorer.Properties;
using Melbenex.Telemetry;
using Melbenex.TriaLink;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
    /// <summary>
    /// A standalone application exploring a <see cref="TamTopology"/>.
    /// </summary>
    public sealed partial class TamSystemExplorer : ExtendedForm {
        /// <summary>
        /// The path is absolute, so when OpenWorkspaceAsset combines it with the workspace path,
        /// Path.Combine returns this path unchanged.
        /// </summary>
        internal static readonly string DocumentationDir = Path.Combine(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Melbenex"), "Documentation"
        );

        public TamSystemExplorer() {
            Workspace.RegisterDefaultFolder("Configuration");
            Workspace.RegisterDefaultFolder("Firmware");
            Workspace.RegisterDefaultFolder("Measurements");
            Workspace.RegisterDefaultFolder("Tama");
            Workspace.Changed += OnWorkspaceChanged;

            // This assignment is to make sure the event gets handled and a setting file generated.
            var settings = Settings.Instance;

            InitializeComponent();

            _mainStatusStrip.Name = "mainStatusStrip";
        }

        /// <summary>
        /// Gets or sets the <see cref="TamTopology"/> to explore.
        /// </summary>
        public TamTopology Topology {
            get => _tamExplorerControl.Topology;
            set => _tamExplorerControl.Topology = value;
        }

        public TamExplorerControl Explorer
            => _tamExplorerControl;

        /// <summary>
        /// The subject is turned into a string by concatenation, so a null subject gives a title
        /// that starts with " - ".
        /// </summary>
        void SetTitle(object subject)
            => Text = subject + " - TAM System Explorer";

        internal static string GetVersion()
            => Application.ProductVersion;

        /// <summary>
        /// Only size and maximized state are applied here; the location comes from the binding set
        /// up in InitializeComponent.
        /// </summary>
        void OnLoad(object sender, EventArgs e) {
            var settings = Settings.Instance;
            Size = settings.WindowSize;
            if (settings.WindowMaximized) {
                WindowState = FormWindowState.Maximized;
            }
        }

        void OnExitToolStripMenuItemClick(object sender, EventArgs e) {
            Close();
        }

        void OnDocumentationToolStripMenuItemClick(object sender, EventArgs e)
            => OpenWorkspaceAsset(this, DocumentationDir);

        void OnSamplesToolStripMenuItemClick(object sender, EventArgs e) {
            var assetDir = Path.Combine(Path.Combine(DocumentationDir, "Software"), "Samples");
            OpenWorkspaceAsset(this, assetDir);
        }

        void OnAboutToolStripMenuItemClick(object sender, EventArgs e) {
            using (var aboutForm = new AboutForm()) {
                aboutForm.VersionText = String.Format(CultureInfo.CurrentCulture, "Version: {0}", GetVersion());
                aboutForm.ShowDialog();
            }
        }

        /// <summary>
        /// The event may arrive off the UI thread, so the title update is marshalled with
        /// BeginInvoke. A canceled change leaves the title as it is.
        /// </summary>
        void OnWorkspaceChanged(object sender, WorkspaceEventArgs e) {
            if (!e.Canceled)
                if (InvokeRequired)
                    BeginInvoke(new Action<object>(SetTitle), sender);
                else
                    SetTitle(sender);
        }

        void OnTelemetryConfirmationHyperlinkClicked(object sender, HyperlinkClickedEventArgs e) {
            using (Process.Start(e.Href)) { }
        }

        /// <summary>
        /// A relative asset path resolves under the default workspace path. A shell failure
        /// surfaces as Win32Exception and is reported on the given control instead of propagating.
        /// </summary>
        internal static void OpenWorkspaceAsset(Control control, string assetPath) {
            var path = Path.Combine(Workspace.DefaultWorkspacePath, assetPath);
            try {
                Process.Start(path);
            } catch (Win32Exception e) {
                control.ShowFailure("Opening Workspace Asset", e);
            }
        }

        public Task BootAsync(TriaLinkBootMode bootMode, bool skipResetAllFaults, bool doConfirm = false) =>
            _tamExplorerControl.TreeView.BootAsync(bootMode, skipResetAllFaults, doConfirm);

        /// <summary>
        /// KeyPreview is on, so the explorer control sees key presses before the focused child
        /// does.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            _tamExplorerControl.HandleGlobalKeys(e);
            base.OnKeyDown(e);
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);

            SetTitle(Workspace.Current);

            var settings = Settings.Instance;
            // If the saved rectangle overlaps no working area, for example a location of (3000, 0)
            // after a second monitor is removed, the saved location is reset to the primary
            // screen's top-left corner.
            if (!Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(
                    new Rectangle(settings.WindowLocation, settings.WindowSize))))
                settings.WindowLocation = Screen.PrimaryScreen.WorkingArea.Location;

            // Only the Accept button counts as consent; closing the dialog any other way yields
            // None.
            TelemetrySettings.Instance.Setup(
                () => _confirmTelemetryDialog.ShowDialog(this) == _telemetryButton ? TelemetryContents.All : TelemetryContents.None,
                HandleException);

            // Crashes caught in an earlier run are flagged as such, and every reported crash is
            // shown as not recoverable.
            void HandleException(Exception ex, bool fromPreviousSession) {
                Program.ShowInternalFailureMessage(ex, recoverable: false, fromPreviousSession ?
                    CrashReportStatus.ReportedFromPreviousSession : CrashReportStatus.Reported);
            }
        }

        /// <summary>
        /// When the window is maximized or minimized, Size reflects that state, so RestoreBounds
        /// supplies the normal size and location. In the normal state only the size is saved,
        /// because the binding already writes the location.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e) {
            var settings = Settings.Instance;
            var windowState = WindowState;
            if (windowState == FormWindowState.Normal) {
                settings.WindowSize = Size;
            } else {
                var bounds = RestoreBounds;
                settings.WindowSize = bounds.Size;
                settings.WindowLocation = bounds.Location;
            }
            settings.WindowMaximized = windowState == FormWindowState.Maximized;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Detaches the handler added in the constructor, so a later workspace change does not call
        /// into a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                Workspace.Changed -= OnWorkspaceChanged;
                components?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
