using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using Melbenex.Diagnostics;

namespace Melbenex.Firmware {
	/// <summary>Initiates a firmware download.</summary>
	public abstract class FirmwareDownloader : Component {
		public const string DefaultFileExtension = "TAMfw";
		/// <summary>
		/// Start allows a download; DoDownload switches to Busy and only completion resets it.
		/// </summary>
		State _state;

		enum State {
			Start,
			Busy,
		}

		/// <summary>
		/// Gets the firmware file extensions known by this downloader class.
		/// </summary>
		public static IEnumerable<string> KnownExtensions => _knownExtensions;
		const string PathDeprecation = "Pass the path directly to the DoDownload method instead.";
		const string SlownessWarning = "CAUTION: The download will last longer than usual. ";
		public const string EscapeSequenceWarning = @"\w";

		/// <summary>
		/// Occurs when progress reporting from a call to
		/// <see cref="DoDownloadAsync"/> has changed.
		/// </summary>
		public event ProgressChangedEventHandler DownloadProgressChanged;

		/// <summary>
		/// Occurs when the backgroundWorker completed its work.
		/// </summary>
		public event RunWorkerCompletedEventHandler DownloadCompleted;

		readonly Func<string, Exception, string> _transferExMessageFactory;

		/// <summary>
		/// Initializes an instance of the type.
		/// </summary>
		/// <param name="target">The target device to download.</param>
		protected FirmwareDownloader(IFlashArea target) {
			if (target == null) {
				throw new ArgumentNullException(nameof(target));
			}

			InitializeComponent();
			Target = target;
			_transferExMessageFactory = (path, ex) => string.Format(CultureInfo.InvariantCulture,
				"\tFile:\t {0}{4}" +
				"{1}" +
				"\tIssue:\t {2}{4}" +
				"\tDevice:\t {3}{4}",
				path, EscapeSequenceWarning, ex.FullMessage(), Target.Address, Environment.NewLine);
		}

		/// <summary>Gets the flash area to download.</summary>
		[Browsable(false)]
		protected IFlashArea Target { get; }

		/// <summary>
		/// Gets whether the downloader is busy on a separate thread.
		/// </summary>
		[Browsable(false)]
		public bool IsBusy {
			// Also reports busy during a synchronous download, which never runs on the worker.
			get { return _state == State.Busy || backgroundWorker.IsBusy; }
		}

		void InitializeComponent() {
			backgroundWorker = new BackgroundWorker();
			backgroundWorker.WorkerReportsProgress = true;
			backgroundWorker.DoWork += DoDownload;
			backgroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
			backgroundWorker.ProgressChanged += OnProgressChanged;
		}

		void OnProgressChanged(object sender, ProgressChangedEventArgs e) {
			DownloadProgressChanged?.Invoke(this, e);
		}

		void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			_state = State.Start;
			DownloadCompleted?.Invoke(this, e);
		}

		void LogCompletion(string[] paths) {
			Log.Inform("Updated firmware of {1} from {0}.", string.Join(" and ", paths), Target.Address);
		}

		/// <summary>
		/// Registers a new firmware file extension.
		/// </summary>
		/// <param name="extension">The file extension to register.</param>
		protected static void RegisterExtension(string extension) {
			if (!_knownExtensions.Contains(extension)) {
				_knownExtensions.Add(extension);
			}
		}

		/// <summary>1) Checks whether the firmware file is suitable. 2) Updates the firmware embedded in the file, if the current one is different.</summary>
		/// <param name="firmware">The firmware file to upload.</param>
		/// <param name="beginPercentage">The percentage of progress to report when firmware downloading should start.</param>
		/// <param name="endPercentage">The percentage of progress to report when firmware downloading has finished.</param>
		protected virtual void DoDownload(Stream firmware, int beginPercentage, int endPercentage) {
			// A second download before completion has reset the state is refused.
			if (_state != State.Start) {
				throw new FirmwareException("No Firmware file selected to download.");
			}

			_state = State.Busy;
		}

		/// <summary>1) Checks whether the firmware file is suitable. 2) Updates the firmware embedded in the file, if the current one is different.</summary>
		/// <param name="firmware">The firmware file to upload.</param>
		/// <param name="args">Indicates whether the operation shall be canceled.</param>
		/// <param name="beginPercentage">The percentage of progress to report when firmware downloading should start.</param>
		/// <param name="endPercentage">The percentage of progress to report when firmware downloading has finished.</param>
		public void DoDownloadCore(Stream firmware, CancelEventArgs args, int beginPercentage, int endPercentage) {
			if (firmware == null) {
				throw new ArgumentNullException(nameof(firmware));
			}
			if (args == null) {
				throw new ArgumentNullException(nameof(args));
			}

			FirmwareException error = null;
			try {
				DoDownload(firmware, beginPercentage, endPercentage);
			} catch (FirmwareException ex){
				error = ex;
			} catch (Exception) {
				_state = State.Start;
				throw;
			}
			// Completion is raised even on failure, and this resets the state to Start; exceptions
			// other than FirmwareException propagate without it, after resetting the state to Start.
			OnRunWorkerCompleted(this, new RunWorkerCompletedEventArgs(null, error, args.Cancel));
		}

		/// <summary>
		/// Downloads all firmwares found in the given streams
		/// </summary>
		/// <param name="firmware">The firmware file stream to donwload.</param>
		/// <param name="originPaths">The firmware files origin paths</param>
		public void DoDownload(Stream firmware, params string[] originPaths) {
			if (originPaths == null) { throw new ArgumentNullException(nameof(originPaths)); }

			// The stream is passed as the argument only to carry the cancel flag, which stays
			// false.
			DoDownloadCore(firmware, new DoWorkEventArgs(firmware), 0, 100);
			LogCompletion(originPaths);
		}

		/// <summary>
		/// Download the first firmware file found in the given paths
		/// </summary>
		/// <param name="paths">The paths of the firmware files to downlaod.</param>
		public void DoDownload(params string[] paths) {
			if (paths == null) { throw new ArgumentNullException(nameof(paths)); }
			if (paths.Length < 1) {
				throw new ArgumentException("Expected at least one path.", nameof(paths));
			}

			Stream stream = null;
			try {
				stream = File.OpenRead(paths[0]);
			} catch (IOException ex) {
				// Open failures are reported through DownloadCompleted instead of being thrown,
				// and the download is skipped.
				OnRunWorkerCompleted(this, new RunWorkerCompletedEventArgs(null, ex, false));
			} catch (UnauthorizedAccessException ex) {
				OnRunWorkerCompleted(this, new RunWorkerCompletedEventArgs(null, ex, false));
			} catch (NotSupportedException ex) {
				OnRunWorkerCompleted(this, new RunWorkerCompletedEventArgs(null, ex, false));
			}

			if (stream != null) {
				// Disposes the stream opened here once the download returns.
				using (stream) {
					DoDownload(stream, paths);
				}
			}
		}

		[Obsolete("This property is ignored, the download is now always forced.", false),
		EditorBrowsable(EditorBrowsableState.Never)]
		public bool ForceDownloadWhenIdentical { get; set; }

		/// <summary>
		/// Gets the firmware file extension.
		/// </summary>
		[Obsolete("Call FileQueries.First().Extension instead."),
		EditorBrowsable(EditorBrowsableState.Never)]
		public string FileExtension => FileQueries.First().Extension;

		[Obsolete(PathDeprecation, true),
		EditorBrowsable(EditorBrowsableState.Never)]
		public string FirmwarePath {
			get { throw new NotSupportedException("This function is now obsolete. " + PathDeprecation); }
			set { throw new NotSupportedException("This function is now obsolete. " + PathDeprecation); }
		}

		protected static bool PermitAnomalies => true;

		void DoDownload(object sender, DoWorkEventArgs doWorkEventArgs) {
			// The worker argument is always the path array passed by DoDownloadAsync.
			var paths = (string[])doWorkEventArgs.Argument;
			using (var stream = File.OpenRead(paths[0])) {
				DoDownload(stream, 0, 100);
				LogCompletion(paths);
			}
		}

		/// <summary>
		/// Asynchronously reports a progress update.
		/// </summary>
		/// <param name="progressPercentage">The percentage, between 0 and 100, of the background operation that has been completed.</param>
		/// <param name="userState">A user-supplied token that is passed to the <see cref="DownloadProgressChanged"/> event.</param>
		protected void ReportProgress(int progressPercentage, object userState) {
			// On the worker, progress is marshalled through it; for synchronous downloads the
			// event is raised directly on the calling thread.
			if (backgroundWorker.IsBusy) {
				if (userState == null) {
					backgroundWorker.ReportProgress(progressPercentage);
				} else {
					backgroundWorker.ReportProgress(progressPercentage, userState);
				}
			} else {
				OnProgressChanged(this, new ProgressChangedEventArgs(progressPercentage, userState));
			}
		}

		/// <summary>
		/// Returns a string message why the download is slow or <c>null</c> if the download is expected to be fast.
		/// </summary>
		/// <remarks>
		/// This property should be overridden in derived classes to communicate the reason (cause) of possible time-expensive downloads.
		/// </remarks>
		protected internal virtual string SlownessReason => null;

		/// <summary>
		/// Gets the firmware file transfer information.
		/// </summary>
		/// <param name="paths">The files to collect the information.</param>
		public virtual string GetTransferInformation(params string[] paths) {
			if (paths == null) { throw new ArgumentNullException(nameof(paths)); }

			var firmwareInfoBuilder = new StringBuilder();
			var found = false;
			foreach (var path in paths) {
				if (string.IsNullOrEmpty(path)) {
					firmwareInfoBuilder.AppendLine("No firmware file.");
				} else {
					try {
						var firmwareFileInfo = new FileInfo(path);
						if (firmwareFileInfo.Exists) {
							found = true;
							var modifiedDate = firmwareFileInfo.LastWriteTime;
							firmwareInfoBuilder.AppendFormat(
								CultureInfo.InvariantCulture,
								"File: {0}{4}" +
								"Length: {1} bytes{4}" +
								"Modified: {2} {3}{4}",
								path, firmwareFileInfo.Length, modifiedDate.ToShortDateString(), modifiedDate.ToShortTimeString(), Environment.NewLine);
						}
					} catch (SecurityException ex) {
						// An inaccessible file adds an error section instead of aborting the whole
						// report.
						firmwareInfoBuilder.Append(_transferExMessageFactory(path, ex));
					} catch (UnauthorizedAccessException ex) {
						firmwareInfoBuilder.Append(_transferExMessageFactory(path, ex));
					} catch (IOException ex) {
						firmwareInfoBuilder.Append(_transferExMessageFactory(path, ex));
					}
				}
			}

			// The device line is added only when at least one file exists.
			if (found) {
				firmwareInfoBuilder.AppendLine("Device: " + Target.Address);
			}

			var reason = SlownessReason;
			if (reason != null) {
				// The EscapeSequenceWarning prefix marks the line as a warning for whoever renders
				// the text.
				firmwareInfoBuilder.AppendLine(EscapeSequenceWarning + SlownessWarning + reason);
			}
			
			return firmwareInfoBuilder.ToString();
		}

		/// <summary>
		/// Starts an operation on a separate thread to check and update the firmware for the downloader's flash area.
		/// </summary>
		/// <param name="paths">Paths to firmware file.</param>
		public void DoDownloadAsync(params string[] paths) {
			if (paths == null) { throw new ArgumentNullException(nameof(paths)); }
			if (paths.Length < 1) {
				throw new ArgumentException("Expected at least one path.", nameof(paths));
			}
			if (_disposed) {
				throw new ObjectDisposedException(GetType().Name);
			}
			// Throws if the worker is already running.
			backgroundWorker.RunWorkerAsync(paths);
		}

		public abstract string CheckFirmwareFile(string firmwareFile);
		public abstract IEnumerable<FirmwareFileQuery> FileQueries { get; }

		static readonly ICollection<string> _knownExtensions = new List<string>() { DefaultFileExtension };
		bool _disposed;
		System.ComponentModel.BackgroundWorker backgroundWorker;

		/// <summary>
		/// Releases unmanages resources and handles.
		/// </summary>
		/// <param name="disposing">
		/// Pass true to release managed resources as well.
		/// </param>
		protected override void Dispose(bool disposing) {
			// Marks the instance disposed even if disposing the worker throws.
			try {
				if (backgroundWorker != null) {
					backgroundWorker.Dispose();
				}
			} finally {
				_disposed = true;
				base.Dispose(disposing);
			}
		}
	}
}
