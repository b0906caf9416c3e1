/*
 * Drives replacement of the Tama program on a TamaNode. SelectTamaAssembly lets the user pick an
 * assembly file; ShowDownloadDialog then synchronizes the node and opens a reused progress dialog.
 * Pressing start (or AutoStart) triggers the node's asynchronous download, whose progress and
 * completion are logged into that dialog while it is visible. The TamaManager setter moves event
 * subscriptions from the old node to the new one, and node modifications and completed downloads
 * are re-raised as TamaAssemblyPathEvent. Both public methods require TamaManager to be set and
 * refuse to act while the node is busy.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Ookii.Dialogs.WinForms;

using Melbenex.Tam.UI.Design;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
    /// <summary>
    /// Component to manage update of Tama.
    /// </summary>
    public class TamaNodeController : System.ComponentModel.Component {

        #region Fields

        private const string ERROR_MESSAGE_BOX_CAPTION = "Downloading Tama";

        /// <summary>
        /// One dialog instance serves every ShowDownloadDialog call, so its StartEvent and Load
        /// handlers are attached once in the constructor. Cancelation is disabled.
        /// </summary>
        private readonly ProgressDialog _downloadForm = new ProgressDialog {
            Text = "Tama Assembly Download",
            AllowCancelation = false,
            AutoComplete = true,
        };

        private TamaNode _tamaNode;
        /// <summary>
        /// Guards Dispose so the dialogs are released at most once.
        /// </summary>
        private bool disposed;
        private OpenFileDialog openTamaFileDialog;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the Tama assembly path changed.
        /// </summary>
        public event EventHandler TamaAssemblyPathEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new component managing the update of Tama.
        /// </summary>
        public TamaNodeController() {
            InitializeComponent();
            _downloadForm.StartEvent += OnStart;
            _downloadForm.Load += OnDownloadFormLoad;
        }

        /// <summary>
        /// Creates a new component and adds it to the specified container.
        /// </summary>
        /// <param name="container">The container to which to add the component.</param>
        public TamaNodeController(System.ComponentModel.IContainer container) : this() {
            // The parameterless constructor has already run; registering with the container ties
            // this component's disposal to it.
            if (container == null) {
                throw new ArgumentNullException(nameof(container));
            }
            container.Add(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The Tama node to manage.
        /// </summary>
        public TamaNode TamaManager {
            get => _tamaNode;
            set {
                // Reassigning the same node does nothing, so handlers are never added twice. A
                // different node first loses this controller's handlers, so its later events stop
                // arriving here.
                if (value != _tamaNode) {
                    if (_tamaNode != null) {
                        _tamaNode.ModifiedChanged -= OnTamaNodeModifiedChanged;
                        _tamaNode.DownloadProgressChanged -= OnManagerProgressChanged;
                        _tamaNode.DownloadCompleted -= OnManagerRunWorkerCompleted;
                    }

                    _tamaNode = value;

                    if (_tamaNode != null) {
                        _tamaNode.ModifiedChanged += OnTamaNodeModifiedChanged;
                        _tamaNode.DownloadProgressChanged += OnManagerProgressChanged;
                        _tamaNode.DownloadCompleted += OnManagerRunWorkerCompleted;

                    }

                }
            }
        }


        /// <summary>
        /// The window owner used when showing messages.
        /// </summary>
        [System.ComponentModel.Category("Design")]
        [System.ComponentModel.Description("The window owner used when showing messages.")]
        public Control WindowOwner {
            // Owner for the download dialog and for failure and log messages.
            get;
            set;
        }


        #endregion

        #region Event handling

        private void OnDownloadFormLoad(object sender, EventArgs e) {
            // An empty unverified assembly means pressing start dismisses the program; otherwise
            // the pending download's info is logged first.
            if (_tamaNode.UnverifiedAssembly.IsEmpty) {
                _downloadForm.Log($"Press start to dismiss the Tama program.", TraceEventType.Start);
            } else {
                _downloadForm.Log(_tamaNode.UnverifiedAssembly.DownloadInfo, TraceEventType.Start);
                _downloadForm.Log($"Press start to download the Tama program.", TraceEventType.Start);
            }
        }

        private void OnStart(object s, EventArgs a) {
            try {
                // Starts the download without waiting for it. Disposal or invalid-state errors
                // raised by the call are shown as failures, and StartOrRetry is called in every
                // case.
                _tamaNode.DoDownloadAsync();
            } catch (ObjectDisposedException exception) {
                WindowOwner.ShowFailure(ERROR_MESSAGE_BOX_CAPTION, exception);
            } catch (InvalidOperationException exception) {
                WindowOwner.ShowFailure(ERROR_MESSAGE_BOX_CAPTION, exception);
            }

            _downloadForm.StartOrRetry();
        }

        private void OnManagerProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            // Progress is dropped while the dialog is hidden; otherwise the UserState text is
            // logged and the bar is set to ProgressPercentage.
            if (_downloadForm.Visible) {
                _downloadForm.Log(e.UserState.ToString(), TraceEventType.Information);
                _downloadForm.ProgressPercentage = e.ProgressPercentage;
            }
        }

        private void OnManagerRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {

            // An error marks the dialog failed; success logs any non-null result and calls
            // Done(false).
            if (_downloadForm.Visible) {
                if (e.Error != null) {
                    _downloadForm.Log(e.Error.FullMessage(), TraceEventType.Error);
                    _downloadForm.Fail();
                } else {
                    if (e.Result != null)
                        _downloadForm.Log(e.Result.ToString(), TraceEventType.Information);

                    _downloadForm.Done(false);
                }

            }
            
            // The path event is raised after every completed download, even when the dialog is
            // hidden.
            OnTamaNodeModifiedChanged(sender, e);
        }

        private void OnTamaNodeModifiedChanged(object sender, EventArgs e) {
            // Re-raised with the node's original sender and arguments.
            TamaAssemblyPathEvent?.Invoke(sender, e);
        }

        #endregion

        #region Management

        /// <summary>
        /// Gives the user the chance to select a Tama assembly.
        /// </summary>
        /// <returns>Whether a Tama assembly was successfully selected.</returns>
        public bool SelectTamaAssembly() {
            if (TamaManager == null) {
                throw new InvalidOperationException("The Tama manager must be assigned before selecting a Tama assembly.");
            }
            // While the node is busy, only an error message is shown and false is returned.
            if (!TamaManager.IsBusy) {
                WorkspaceArtifactFileNameEditor<TamaNode>.PrepareOpenFileDialog(openTamaFileDialog);
                if (openTamaFileDialog.ShowDialog() == DialogResult.OK) {
                    WorkspaceArtifactFileNameEditor<TamaNode>.FinishFileSelection(openTamaFileDialog.FileName);
                    try {
                        // The node may reject the file with a TamException; it is shown and the
                        // method falls through to false.
                        TamaManager.TamaAssemblyPath = openTamaFileDialog.FileName;
                        return true;
                    } catch (TamException exception) {
                        WindowOwner.ShowFailure(ERROR_MESSAGE_BOX_CAPTION, exception);
                    }
                }
            } else {
                WindowOwner.ShowLogMessage(TraceEventType.Error, ERROR_MESSAGE_BOX_CAPTION, "The Tama download manager is busy.");
            }
            // Reached when the node is busy, the dialog is cancelled or the file is rejected.
            return false;
        }

        /// <summary>
        /// Shows the dialog for updating the Tama Assembly.
        /// </summary>
        /// <param name="autoStart">Whether to automatically start download of the Tama Assembly.</param>
        public void ShowDownloadDialog(bool autoStart) {
            if (TamaManager == null) {
                throw new InvalidOperationException("The Tama manager must be assigned before selecting a Tama assembly.");
            }
            if (!TamaManager.IsBusy) {
                try {
                    // Synchronization runs before the dialog opens; a TamException aborts without
                    // showing the dialog.
                    _tamaNode.SynchronizeTamaAssembly();
                } catch (TamException exception) {
                    WindowOwner.ShowFailure(ERROR_MESSAGE_BOX_CAPTION, exception);
                    return;
                }
                // Set on every call because the dialog instance is reused.
                _downloadForm.AutoStart = autoStart;
                _downloadForm.ShowDialog(WindowOwner);
            } else {
                WindowOwner.ShowLogMessage(TraceEventType.Error, ERROR_MESSAGE_BOX_CAPTION, "The Tama download manager is busy.");
            }
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="TamaNodeController"/> and optionally
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing) {
            // The disposed flag makes repeated calls skip the dialogs, and finally runs base
            // disposal even if releasing a dialog throws.
            try {
                if (disposing && !disposed) {
                    disposed = true;
                    if (openTamaFileDialog != null) {
                        openTamaFileDialog.Dispose();
                        openTamaFileDialog = null;
                    }
                    _downloadForm.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates the file dialog that Dispose later releases.
        /// </summary>
        private void InitializeComponent() {
            this.openTamaFileDialog = new OpenFileDialog();
        }
        #endregion
    }
}
