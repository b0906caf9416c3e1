/*
 * Drives firmware file selection and the progress dialog that downloads those files to the target
 * through a FirmwareDownloader. Callers pick files first: SetFile and the query-based SelectFiles
 * chain store paths in _paths, and when _paths is null the file name last chosen in
 * _openFirmwareFileDialog is used instead. ShowDownloadDialog then shows the shared
 * ProgressDialog. Its Load event asks the downloader for transfer information and logs it, and its
 * Start event runs the asynchronous download, with progress reports routed through
 * OnManagerProgressChanged and cancellation through _cts. Message lines that start with the
 * two-character \w marker are shown as warnings after the marker is removed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Firmware;
using Melbenex.Tam.UI.Properties;
using Melbenex.Windows.Forms;
using Melbenex.Tam.Firmware;
using System.Collections.Generic;
using Melbenex.Telemetry;
using Melbenex.Diagnostics;
using Melbenex.Collections;

namespace Melbenex.Tam.UI {

	/// <summary>
	/// Shows a dialog to drive the download or verification process of firmware files to the TAM.
	/// </summary>
	public class FirmwareDownloadController : Component {

		/// <summary>
		/// Paths collected by SetFile or by a completed SelectFiles chain; when null, Load and
		/// Start use the dialog's FileName as the single path.
		/// </summary>
		private string[] _paths;
		/// <summary>
		/// Length of the verbatim warning marker, a backslash followed by w, so ProcessMessage
		/// removes exactly that prefix.
		/// </summary>
		internal static readonly int EscapeSequenceWarningLength = @"\w".Length;
		/// <summary>
		/// Set only while a download started by OnDownloadFormStartEvent is running, so the Cancel
		/// button can signal it; it is cleared in the finally block before the using block disposes
		/// the source.
		/// </summary>
		private CancellationTokenSource _cts;
		private bool disposed;

		/// <summary>
		/// Initializes a new instance of the <see cref="FirmwareDownloadController"/> class.
		/// </summary>
		public FirmwareDownloadController() {
			InitializeComponent();

			// Hooks the dialog's lifecycle: Load reports what will be transferred, Start runs the
			// download and Cancel signals the running token.
			_downloadForm.StartEvent += this.OnDownloadFormStartEvent;
			_downloadForm.CancelEvent += this.OnDownloadFormCancelEvent;
			_downloadForm.Load += this.OnDownloadFormLoad;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FirmwareDownloadController"/> class
		/// and adds it to a <see cref="ContainerControl"/>.
		/// </summary>
		/// <param name="container"/>
		public FirmwareDownloadController(IContainer container)
			: this() {
			if (container == null) {
				throw new ArgumentNullException(nameof(container));
			}
			// Registering with the container makes the container dispose this component, and
			// through Dispose the owned dialogs, along with itself.
			container.Add(this);
		}

		/// <summary>
		/// The progress dialog belongs to this controller and is reused for every download; Dispose
		/// releases it.
		/// </summary>
		private readonly ProgressDialog _downloadForm = new ProgressDialog {
			Text = "Firmware File Download",
			AllowCancelation = true,
			AllowRetry = false
		};
		private OpenFileDialog _openFirmwareFileDialog;

		/// <summary>
		/// The actually used <see cref="Melbenex.Firmware.FirmwareDownloader"/> instance.
		/// </summary>
		public FirmwareDownloader FirmwareDownloader { get; set; }

		/// <summary>
		/// Gets or sets the window (control) owner used when showing messages.
		/// </summary>
		[Category("Design"), Description("The window owner used when showing messages.")]
		public Control WindowOwner { get; set; }

		/// <summary>
		/// Example: "\wLow battery" returns "Low battery" with isWarning true, and a message
		/// without the prefix is returned unchanged. The check is ordinal and only matches at the
		/// very start, and message must not be null.
		/// </summary>
		internal static string ProcessMessage(string message, out bool isWarning) {
			if (message.StartsWith(@"\w", StringComparison.Ordinal)) {
				isWarning = true;
				return message.Substring(EscapeSequenceWarningLength);
			} else {
				isWarning = false;
				return message;
			}
		}

		// Returns the selected query if any
		FirmwareFileQuery SelectFile(FirmwareFileQuery[] queries) {
			var manager = FirmwareDownloader;
			// Selection is refused while the downloader reports it is busy; an error is shown and
			// null is returned.
			if (!manager.IsBusy) {
				string filter;
				// With one query the filter is labelled by its area, so area "boot" gives "Boot
				// Firmware Files|" plus the query pattern; an empty area falls back to every file
				// with the extension. Several queries share one filter entry with their patterns
				// joined by semicolons.
				if (queries.Length == 1) {
					var single = queries[0];
					filter = single.Area.Length > 0 ?
						PascalCase(single.Area) + " Firmware Files|" + GetPattern(single) :
						"Firmware Files|*." + single.Extension;
				} else {
					filter = "Firmware Files|" + string.Join(";", queries.Select(GetPattern));
				}
				var settings = Settings.Instance;

				_openFirmwareFileDialog.CheckFileExists = true;
				// queries must hold at least one element; the first query supplies the default
				// extension and the starting folder.
				_openFirmwareFileDialog.DefaultExt = queries[0].Extension;
				_openFirmwareFileDialog.Filter = filter;
				_openFirmwareFileDialog.Multiselect = false;
				_openFirmwareFileDialog.Title = "Select " + (queries.Length == 1 ? queries[0].Area : string.Empty) + " Firmware File";
				_openFirmwareFileDialog.FileName = string.Empty;
				// The dialog instance is reused, so the shortcut list is cleared before adding
				// each query's default folder.
				_openFirmwareFileDialog.CustomPlaces.Clear();
				foreach (var query in queries) {
					_openFirmwareFileDialog.CustomPlaces.Add(settings.GetDefaultPath(query.SettingArtifactType));
				}
				_openFirmwareFileDialog.InitialDirectory = settings.GetLastPath(queries[0].SettingArtifactType);
				var dialogResult = _openFirmwareFileDialog.ShowDialog();
				if (dialogResult == DialogResult.OK) {
					var path = _openFirmwareFileDialog.FileName;
					// Progress text from CheckFile is written to the progress dialog log with a
					// zero fraction.
					var progress = new Progress<string>(s => this.OnManagerProgressChanged(0, s));
					// Every query checks the file, and an empty message means compatible; the
					// first compatible query wins, so the order of queries sets priority.
					var tests = queries.Select(q => new { query = q, message = q.CheckFile(path, progress) }).ToArray();
					var correct = tests.FirstOrDefault(c => c.message.Length == 0);

					if (correct != null) {
						FinishFileSelection(path, correct.query);
						return correct.query;
					} else {
						// When no query fits, only the first query's message is shown, split into
						// lines, stripped of warning markers and deduplicated.
						var rows = tests.First().message.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
						var message = string.Join(Environment.NewLine, rows.Select(s => ProcessMessage(s, out bool _)).Distinct());

						WindowOwner.ShowLogMessage(TraceEventType.Error, "File Not Compatible", message);
					}
				}
			} else {
				WindowOwner.ShowLogMessage(
					TraceEventType.Error, "Operation Not Permitted", "You cannot select another firmware file while downloading one");
			}
			return null;
		}

		/// <summary>
		/// Selects one file per link of a query chain: after a match, the match's Next query is
		/// asked for in turn, carrying the paths so far. _paths is set only when the whole chain
		/// completes, so a cancel or mismatch partway leaves it unchanged, yet the first matching
		/// query is still returned. Example: query A whose Next is B yields _paths [fileA, fileB]
		/// and returns A.
		/// </summary>
		FirmwareFileQuery SelectFiles(FirmwareFileQuery[] queries, params string[]/*!*/ previousPaths) {
			var next = SelectFile(queries);
			if (next != null) {
				var paths = previousPaths.Concat(_openFirmwareFileDialog.FileName).ToArray();
				if (next.Next != null) {
					SelectFiles(new[] { next.Next }, paths);
				} else {
					_paths = paths;
				}
			}
			return next;
		}

		/// <summary>
		/// A null query, as passed by SelectFirmwareBuildFiles, stores the folder under the default
		/// artifact type; a null or empty path stores nothing.
		/// </summary>
		private static void FinishFileSelection(string path, FirmwareFileQuery query) {
			if (!string.IsNullOrEmpty(path)) {
				var type = query == null ? FirmwareFileQuery.DefaultSettingsArtifactType : query.SettingArtifactType;
				Settings.Instance.SetLastPath(type, Path.GetDirectoryName(path));
			}
		}
		/// <summary>
		/// Upper-cases only the first character with invariant rules; value must be non-empty,
		/// which SelectFile ensures by checking the area length first.
		/// </summary>
		private static string PascalCase(string value) => char.ToUpperInvariant(value[0]) + value.Substring(1);

		private static string GetPattern(FirmwareFileQuery query) => query.Pattern + "." + query.Extension;

		private void OnDownloadFormLoad(object sender, EventArgs e) {
			var manager = FirmwareDownloader;
			if (manager != null) {
				string info;
				try {
					// A FirmwareException here is logged as critical and aborts the dialog,
					// leaving an empty string so the loop below logs a single blank line.
					info = manager.GetTransferInformation(_paths ?? new[] { _openFirmwareFileDialog.FileName });
				} catch (FirmwareException exception) {
					_downloadForm.Log(exception.FullMessage(), TraceEventType.Critical);
					_downloadForm.Abort();
					info = string.Empty;
				}

				var loggedMessages = new List<string>();
				// Each distinct line is logged once, in first-seen order, as a warning when it
				// carries the marker and otherwise as a start entry.
				foreach (var line in info.Split(new[] { Environment.NewLine }, StringSplitOptions.None)) {
					var message = ProcessMessage(line, out var isWarning);
					if (!loggedMessages.Contains(message)) {
						loggedMessages.Add(message);
						_downloadForm.Log(message, isWarning ? TraceEventType.Warning : TraceEventType.Start);
					}
				}
			}
		}

		private void OnManagerProgressChanged(float fraction, object state) {
			// A null state only moves the bar; an exception is logged as an error with its full
			// message.
			if (state is null) { } else if (state is Exception exception) {
				_downloadForm.Log(exception.FullMessage(), TraceEventType.Error);
			} else {
				bool isWarning;
				var s = state.ToString();
				// Leading whitespace is trimmed before looking for the marker so an indented
				// warning is still found, while informational text is logged untrimmed.
				var message = ProcessMessage(s.TrimStart(), out isWarning);
				if (isWarning) {
					_downloadForm.Log(message, TraceEventType.Warning);
				} else {
					_downloadForm.Log(s, TraceEventType.Information);
				}
			}
			// The fraction is scaled to a whole percentage, so 0.456 becomes 46.
			_downloadForm.ProgressPercentage = (int)Math.Round(fraction * 100);
		}
		
		/// <summary>
		/// Adapter for FirmwareProgress callbacks that unpacks the fraction and status.
		/// </summary>
		private void OnManagerProgressChanged(FirmwareProgressState state)
			=> this.OnManagerProgressChanged(state.Fraction, state.Status);

		private async void OnDownloadFormStartEvent(object s, EventArgs a) {
			var manager = FirmwareDownloader;
			// Without a downloader the dialog is started and immediately given Done(true), so
			// there is no download to wait for.
			if (manager is null) {
				_downloadForm.StartOrRetry();
				_downloadForm.Done(true);
			} else {
				// A start request while the downloader is busy is ignored.
				if (!manager.IsBusy) {
					_downloadForm.StartOrRetry();
					var target = manager.Target;
					// Telemetry properties; the target must be an ITamFlashArea whose product info
					// is a FirmwareUnit or the casts throw, and the channel reads Unknown only
					// when the target is not an ITamNode.
					var props = new Dictionary<string, string>() {
						{ "active firmware", ((ITamFlashArea)target).ProductInfo.FirmwareRelease.ToString() },
						{ "new firmware", string.Join("; ", (_paths ?? new[] { _openFirmwareFileDialog.FileName }).Select(Path.GetFileName)) },
						{ "channel", ((target as ITamNode)?.AscendersReflexive().OfType<TamAdapter>().First().PhysicalLayer.ToString()) ?? "Unknown" },
						{ "product", ((FirmwareUnit)((ITamFlashArea)target).ProductInfo).ToString("p", CultureInfo.InvariantCulture) },
					};
					using (CancellationTokenSource cts = new CancellationTokenSource()) {
						_cts = cts;
						var progress = new FirmwareProgress(this.OnManagerProgressChanged, cts.Token);

						var paths = _paths ?? new[] { _openFirmwareFileDialog.FileName };
						try {
							// ConfigureAwait(true) resumes on the UI thread, where the dialog
							// calls that follow must run.
							await FirmwareDownloader.DoDownloadAsync(progress, paths).ConfigureAwait(true);
							_downloadForm.Done(false);
							// Success is sent to analytics after Done; a FirmwareException goes to
							// crash tracking with the same properties, while a cancellation only
							// fails the dialog and is neither logged nor tracked.
							Analytics.TrackEvent("Firmware Update", props);
						} catch (FirmwareException exception) {
							_downloadForm.Log(exception.FullMessage(), TraceEventType.Error);
							Crashes.TrackError(exception, props);
							_downloadForm.Fail();
						} catch (OperationCanceledException) {
							_downloadForm.Fail();
						} finally {
							_cts = null;
						}
					}
				}
			}
		}

		private void OnDownloadFormCancelEvent(object s, EventArgs a) {
			// Updates the dialog first, then signals the running download, if there is one,
			// through its token.
			_downloadForm.Cancel();
			_cts?.Cancel();
		}

		/// <summary>
		/// Opens a dialog to select the firmware build file paths to download it after saving the first path.
		/// </summary>
		public string[] SelectFirmwareBuildFiles() {
			// Clears earlier paths, so until SetFile or SelectFiles sets them again, Load and
			// Start fall back to the dialog's FileName.
			_paths = null;
			// KnownExtensions must not be empty, since its first entry becomes the default
			// extension.
			var extensions = FirmwareDownloader.KnownExtensions.Select(ext => "*." + ext).ToArray();
			var settingsArtifactType = FirmwareFileQuery.DefaultSettingsArtifactType;
			_openFirmwareFileDialog.FileName = string.Empty;
			_openFirmwareFileDialog.InitialDirectory = Settings.Instance.GetLastPath(settingsArtifactType);
			_openFirmwareFileDialog.CustomPlaces.Clear();
			_openFirmwareFileDialog.CustomPlaces.Add(Settings.Instance.GetDefaultPath(settingsArtifactType));
			_openFirmwareFileDialog.CheckFileExists = true;
			_openFirmwareFileDialog.DefaultExt = extensions[0];
			// Example: extensions hex and bin with a comma list separator give "Firmware Files
			// (*.hex,*.bin)|*.hex;*.bin".
			_openFirmwareFileDialog.Filter = string.Format(
				CultureInfo.CurrentCulture,
				"Firmware Files ({0})|{1}",
				string.Join(CultureInfo.CurrentCulture.TextInfo.ListSeparator, extensions),
				string.Join(";", extensions));
			_openFirmwareFileDialog.FilterIndex = 0;
			_openFirmwareFileDialog.Multiselect = true;
			_openFirmwareFileDialog.Title = "Select Firmware File(s)";
			var dialogResult = _openFirmwareFileDialog.ShowDialog();
			if (dialogResult == DialogResult.OK) {
				// Only the first selected file's folder is remembered, under the default artifact
				// type.
				FinishFileSelection(_openFirmwareFileDialog.FileNames[0], null);
				return _openFirmwareFileDialog.FileNames;
			} else {
				// A cancelled dialog returns an empty array, never null.
				return new string[0];
			}
		}

		/// <summary>Sets the file to be downloaded.</summary>
		/// <param name="firmwareFile">File to download.</param>
		public void SetFile(string firmwareFile) => _paths = new[] { firmwareFile };

		/// <summary>Opens the file selection dialog to select individual files.</summary>
		/// <param name="queries"/>
		/// <returns>The first query that determined compatible.</returns>
		public FirmwareFileQuery SelectFiles(FirmwareFileQuery[] queries) => SelectFiles(queries, new string[0]);

		/// <summary>
		/// Write a message to the dialog. This can be a proper log message or just informational progress.
		/// </summary>
		/// <param name="message"/>
		/// <param name="eventType">The severity of the message. Set to <see cref="TraceEventType.Stop"/> to complete the operation.</param>
		public void WriteLog(string message, TraceEventType eventType) {
			// Before the dialog is visible the message is deferred: a one-shot Shown handler
			// removes itself and replays the call, so messages written before ShowDownloadDialog
			// still appear.
			if (!_downloadForm.Visible) {
				EventHandler handler = null;
				handler = (sender, args) => {
					_downloadForm.Shown -= handler;
					WriteLog(message, eventType);
				};
				_downloadForm.Shown += handler;
			} else {
				_downloadForm.Log(message, eventType);

				// A Stop entry also fills the progress bar to 100.
				if (eventType == TraceEventType.Stop) {
					_downloadForm.ProgressPercentage = 100;
				}
			}
		}

		/// <summary>Shows the progress dialog.</summary>
		/// <param name="autoAdvance">
		/// If true, dialog closes on success and automatically starts
		/// in case there is exactly one device and it is already activatable.
		/// </param>
		public DialogResult ShowDownloadDialog(bool autoAdvance) {
			var manager = FirmwareDownloader;

			_downloadForm.ClearTextOnVisibleChanged = !autoAdvance;

			if (manager == null) {
				// Without a downloader the dialog starts itself but does not complete on its own,
				// since AutoComplete is off.
				_downloadForm.AutoStart = true;
				_downloadForm.AutoComplete = false;
				return _downloadForm.ShowDialog(WindowOwner);
			} else if (!manager.IsBusy) {
				_downloadForm.AutoStart = autoAdvance;
				_downloadForm.AutoComplete = autoAdvance;
				_downloadForm.ClearTextOnVisibleChanged = !autoAdvance;

				return _downloadForm.ShowDialog(WindowOwner);
			} else {
				// A busy downloader refuses a second dialog and the caller receives Cancel.
				WindowOwner.ShowLogMessage(
					TraceEventType.Error, "Starting Firmware File Download", "You are already downloading the Firmware file");
				return DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				// The disposed flag ensures the dialogs are released once across repeated calls,
				// and base.Dispose runs in finally even if releasing them throws.
				if (disposing && !disposed) {
					disposed = true;
					if (_openFirmwareFileDialog != null) {
						_openFirmwareFileDialog.Dispose();
						_openFirmwareFileDialog = null;
					}

					_downloadForm.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		#region Component Designer class generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			_openFirmwareFileDialog = new System.Windows.Forms.OpenFileDialog();
			// 
			// openFirmwareFileDialog
			// 
			_openFirmwareFileDialog.RestoreDirectory = true;
		}

		#endregion
	}
}
