namespace Melbenex.Configuration {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using static System.Configuration.ConfigurationManager;
	using static System.Configuration.ConfigurationUserLevel;
	using static System.Environment;
	using static Properties.Resources;
    using WorkspaceConfiguration;

    /// <summary>Represents a workspace.</summary>
    [Description("Melbenex Workspace File")]
	[SerializedFileExtension("TAMws")]
	public class Workspace {

		/// <summary>
		///    Counts the ongoing retrievals of the current workspace; while a
		///    change to a different workspace is ongoing, further retrievals
		///    get the fallback workspace.
		/// </summary>
		static int retrieverCount;

		/// <summary>
		///    Raised from any thread when the current <see cref="Workspace"/>
		///    has been accepted to change.
		/// </summary>
		/// <remarks>
		///    Remember that the current <see cref="Workspace"/> can change at
		///    any time.
		/// </remarks>
		public static event EventHandler<WorkspaceChangingEventArgs> Changing;

		/// <summary>
		///    Raised from any thread when the current <see cref="Workspace"/>
		///    changed or failed to change.
		/// </summary>
		/// <remarks>
		///    Remember that the current <see cref="Workspace"/> can change at
		///    any time.
		/// </remarks>
		public static event EventHandler<WorkspaceEventArgs> Changed;

		/// <summary>
		///    Raised from any thread when the current <see cref="Workspace"/>
		///    changed or failed to change.
		/// </summary>
		/// <remarks>
		///    Remember that the current <see cref="Workspace"/> can change at
		///    any time.
		/// </remarks>
		internal static event EventHandler<WorkspaceEventArgs> Changed0;

		/// <summary>
		///    Raised when the current <see cref="Workspace"/> is about to be
		///    updated to the current version.
		/// </summary>
		/// <remarks>
		///    Remember that the current <see cref="Workspace"/> can change at
		///    any time.
		/// </remarks>
		public static event EventHandler<WorkspaceUpdatingEventArgs> Updating;

		/// <summary>
		///    Raised when the current <see cref="Workspace"/> has been updated.
		/// </summary>
		/// <remarks>
		///    Remember that the current <see cref="Workspace"/> can change at
		///    any time.
		/// </remarks>
		public static event EventHandler<WorkspaceEventArgs> Updated;

		/// <summary>Initializes a new instance of the <see cref="Workspace"/> class.</summary>
		/// <param name="filePath">The absolute path to the workspace file.</param>
		public Workspace(string filePath) {
			this.filePath = filePath;
		}

		/// <summary>
		/// Returns the argument right after the first "/workspace" switch, or null if the switch is
		/// missing or is the last argument. For example, "app.exe /workspace D:\ws\a.TAMws" yields
		/// "D:\ws\a.TAMws". The switch is matched case-sensitively.
		/// </summary>
		static string WorkspaceFromCommandLine {
			get {
				string value = null;
				var args = GetCommandLineArgs();
				var argIsValue = false;
				foreach (var arg in args) {
					if (arg == "/workspace") {
						argIsValue = true;
					} else if (argIsValue) {
						value = arg;
						break;
					}
				}
				return value;
			}
		}

		/// <summary>
		/// Returns the argument right after the first "/configuration" switch, or null if the switch
		/// is missing or is the last argument, in the way of the "/workspace" switch. For example,
		/// "app.exe /simulate /configuration D:\cfg\a.TAMcfg" yields "D:\cfg\a.TAMcfg".
		/// </summary>
		public static string ConfigurationFromCommandLine {
			get {
				var args = GetCommandLineArgs();
				var index = Array.IndexOf(args, "/configuration");
				return index >= 0 && index + 1 < args.Length ? args[index + 1] : null;
			}
		}

		/// <summary>The folders that a new workspace gets, relative to its TAM folder.</summary>
		static readonly List<string> defaultFolders = new List<string>();

		/// <summary>
		/// Registers a folder, relative to the TAM folder, that is created with each new workspace.
		/// </summary>
		/// <param name="folder">The relative path of the folder.</param>
		public static void RegisterDefaultFolder(string folder) {
			lock (defaultFolders) {
				if (!defaultFolders.Contains(folder)) { defaultFolders.Add(folder); }
			}
		}

		readonly string filePath;

		/// <summary>The current workspace.</summary>
		static Workspace current;

		static Workspace fallback;

		static string ResolvedWorkspacePath {

			get {
				// Because this method will be invoked very early the settings
				// may need more validation than usual; in particular, any
				// way might be set.
				var settings = WorkspaceConfigurationSettings.Instance;
				var path = UserSettings.GetPath(settings, nameof(WorkspaceConfigurationSettings.WorkspaceFile));
				// When no workspace file is configured, the default path is stored in the
				// in-memory settings so later reads see it. It is not saved here.
				if (string.IsNullOrEmpty(path)) {
					path = DefaultWorkspaceFilePath;
					settings.PropertyValues[nameof(WorkspaceConfigurationSettings.WorkspaceFile)].PropertyValue = path;
				}
				// Path.Combine ignores the assembly directory when the path is rooted, so only
				// relative settings resolve against the assembly location.
				return Path.Combine(typeof(Workspace).Assembly.GetPath(), path);
			}
		}

		static string DefaultWorkspaceFilePath {
			get {
				var settings = WorkspaceConfigurationSettings.Instance;
				return Path.Combine(settings.DefaultWorkspacePath, DefaultWorkspaceFileName);
			}
		}

		/// <summary>
		/// Built lazily next to the per-user configuration file and never replaced once set. There
		/// is no lock, so racing threads may each build an instance with the same path.
		/// </summary>
		static Workspace Fallback => fallback
			?? (fallback = new Workspace(Path.Combine(
				Path.GetDirectoryName(OpenExeConfiguration(PerUserRoamingAndLocal).FilePath),
				WorkspaceConfigurationSettings.Instance.DefaultWorkspaceFilename + "." +
				WorkspaceConfigurationSettings.Instance.DefaultWorkspaceFileExtension)
			));



		/// <summary>
		///    Gets the file name of the default workspace file, including its
		///    file extension.
		/// </summary>
		public static string DefaultWorkspaceFileName {
			get {
				var settings = WorkspaceConfigurationSettings.Instance;
				// Both parts are required settings, so the name is
				// "<DefaultWorkspaceFilename>.<DefaultWorkspaceFileExtension>".
				return UserSettings.GetPath(settings, nameof(WorkspaceConfigurationSettings.DefaultWorkspaceFilename), true)
					+ "." + UserSettings.GetPath(settings, nameof(WorkspaceConfigurationSettings.DefaultWorkspaceFileExtension), true);
			}
		}

		/// <summary>Gets the current workspace.</summary>
		public static Workspace Current {
			get {
				var current = Workspace.current;
				// Only the first concurrent retriever of a null current workspace starts Change.
				// Every other retriever gets Fallback instead. That includes re-entrant calls made
				// while Change runs, such as event handlers or the settings store reading Current.
				var retrieverCount = Interlocked.Increment(ref Workspace.retrieverCount);
				try {
					// A command-line workspace takes precedence over the saved setting.
					var result = current ?? (
						retrieverCount == 1
							? Change(WorkspaceFromCommandLine ?? ResolvedWorkspacePath)
							: Fallback
						);
					return result;
				} finally {
					Interlocked.Decrement(ref Workspace.retrieverCount);
				}
			}
		}

		/// <summary>
		///    Gets or sets the default path of the workspace that is created
		///    when the program is being started.
		/// </summary>
		public static string DefaultWorkspacePath {
			get {
				return WorkspaceConfigurationSettings.Instance.DefaultWorkspacePath;
			}
			set {
				var settings = WorkspaceConfigurationSettings.Instance;
				settings.DefaultWorkspacePath = value;
				settings.Save();
			}
		}

		/// <summary>
		///    Enumerates the recent workspace files, sorted by recently used first.
		/// </summary>
		public static IEnumerable<string> RecentWorkspaceFiles =>
			UpgradableWorkspaceSettings.Instance.InitializedMruWorkspaceFiles.Cast<string>();

		/// <summary>Gets the log directory in the workspace.</summary>
		public string LogPath => Path.Combine(TamWorkspacePath, "Log");

		/// <summary>Gets the absolute path to the workspace file.</summary>
		public string WorkspaceFile => filePath;

		/// <summary>Gets the absolute path to the directory containing the workspace file.</summary>
		public string WorkspacePath => Path.GetDirectoryName(filePath);

		/// <summary>Gets the absolute path to the TAM folder within the workspace or the workplace path if no TAM folder exists.</summary>
		/// <exception cref="IOException">
		///    An I/O error occurred while querying the underlying file system.
		/// </exception>
		public string TamWorkspacePath {
			get {
				// The TAM subfolder is probed on every access, so the result changes as soon as
				// that folder is created or removed.
				var result = WorkspacePath;
				var tamPath = Path.Combine(result, "TAM");
				if (Directory.Exists(tamPath)) { result = tamPath; }
				return result;
			}
		}

		/// <summary>Gets the absolute path to the settings directory of the workspace.</summary>
		public string SettingsPath {
			get {
				var settings = WorkspaceConfigurationSettings.Instance;
				return Path.Combine(TamWorkspacePath, UserSettings.GetPath(settings, nameof(settings.WorkspaceSettingsDirectory), true));
			}
		}

		/// <summary>Gets the TAM configuration path of the workspace.</summary>
		public string ConfigurationPath => GetTamPath(nameof(WorkspaceSettings.TamConfigurationDirectory));

		/// <summary>Gets the measurement path of the workspace.</summary>
		public string MeasurementPath => GetTamPath(nameof(WorkspaceSettings.MeasurementDirectory));

		/// <summary>Gets the Tam version number of this workspace.</summary>
		/// <exception cref="InvalidOperationException">
		///    The workspace belongs to a newer version.
		///    Get the newer version of the application.
		/// </exception>
		public Version Version => (WorkspaceVersion.Read(this) ?? WorkspaceVersion.Current).TamVersion;

		/// <summary>
		/// A retry only happens when the failing path is the saved setting. In that case the
		/// setting is reported invalid and the path is resolved again. The retry is skipped when
		/// resolving gives back the same failing path, which prevents an endless loop on one bad
		/// path.
		/// </summary>
		static Workspace RetryChange(string invalidWorkspaceFilePath, Workspace currentWorkspace, bool changingAnnounced, Exception failure) {
			var result = currentWorkspace ?? Fallback;

			var settings = WorkspaceConfigurationSettings.Instance;
			bool retry;
			string retryPath;
			if (settings.WorkspaceFile == invalidWorkspaceFilePath) {
				UserSettings.ReportInvalidSetting(WorkspaceConfigurationSettings.Instance, nameof(WorkspaceConfigurationSettings.WorkspaceFile), failure);
				retryPath = ResolvedWorkspacePath;
				retry = retryPath != invalidWorkspaceFilePath;
			} else {
				retry = false;
				retryPath = null;
			}

			// Once Changing has been raised, listeners always get a Changed, reported as canceled
			// without the failure.
			if (changingAnnounced) {
				// if previously announced, we must announce the end anyway
				OnChanged(result, true, null);

			} else if (!retry) {
				// for retries we cannot announce all failures or cancellation
				OnChanged(result, true, failure);

			}

			// The retry runs the full Change, so it raises its own events.
			return retry ? Change(retryPath) : result;
		}

		void CreateWorkspaceFile() {
			if (!File.Exists(filePath)) {
				var directoryPath = Path.GetDirectoryName(filePath);
				// GetDirectoryName yields null for a root path, so there is no folder to create.
				if (string.IsNullOrEmpty(directoryPath))
					throw new NotSupportedException("The relative path is invalid.");
				Directory.CreateDirectory(directoryPath);
				// A new workspace file gets the default content from the resources. An existing
				// file is never overwritten.
				File.WriteAllBytes(filePath, DefaultWorkspaceFile);
				lock (defaultFolders) {
					foreach (var folder in defaultFolders) { Directory.CreateDirectory(Path.Combine(TamWorkspacePath, folder)); }
				}
			}
		}

		void UpdateMru() {
			var settings = UpgradableWorkspaceSettings.Instance;

			var maximumCount = settings.MruWorkspaceCount;
			// The list holds at most 24 entries. A larger setting is reported as invalid before
			// the list is trimmed.
			if (maximumCount > 24) {
				UserSettings.ReportInvalidSetting(settings, nameof(UpgradableWorkspaceSettings.MruWorkspaceCount),
					new WorkspaceException("The recent file list cannot contain more than " + 24 + " items."));
				maximumCount = settings.MruWorkspaceCount;
			}

			var items = settings.InitializedMruWorkspaceFiles;

			// Update Most Recently Used list
			items.Remove(filePath);
			items.Insert(0, filePath);
			while (items.Count > maximumCount) { items.RemoveAt(items.Count - 1); }
		}

		bool OnChanging() {
			var handler = Changing;
			// With no handlers the change is accepted. Any handler that sets Cancel rejects it.
			if (handler == null) return true;

			var e = new WorkspaceChangingEventArgs();
			handler(this, e);
			return !e.Cancel;
		}

		static void OnChanged(Workspace workspace, WorkspaceEventArgs args, EventHandler<WorkspaceEventArgs> handler) {
			if (handler != null) { handler(workspace, args); }
		}

		static void OnChanged(Workspace workspace, bool changeCanceled, Exception failure) {
			var eventArgs = new WorkspaceEventArgs(changeCanceled, failure);
			// Internal listeners are notified before public ones, and both receive the same
			// arguments instance.
			OnChanged(workspace, eventArgs, Changed0);
			OnChanged(workspace, eventArgs, Changed);
		}

		WorkspaceUpdatingEventArgs OnUpdating() {
			var e = new WorkspaceUpdatingEventArgs();
			Updating?.Invoke(this, e);
			return e;
		}

		void OnUpdated(WorkspaceEventArgs args) {
			Updated?.Invoke(this, args);
		}

		void Update(WorkspaceVersion oldVersion, WorkspaceVersion newVersion) {
			var failures = new List<Exception>();

			WorkspaceUpdate update;
			// A null old version means no version could be read for this workspace.
			if (oldVersion == null) {
				// workspace file was just created; silently do the update in the background
				update = WorkspaceUpdate.Full;
			} else {
				var eventArgs = OnUpdating();
				update = eventArgs.Update;
			}

			// The new version is written only when the chosen update is Full. A write IOException
			// is collected and reported through Updated rather than thrown.
			if (update == WorkspaceUpdate.Full) {
				try {
					newVersion.Write(this);
				} catch (IOException failure) {
					failures.Add(failure);
				}
			}

			// Updated is raised only when an earlier version existed. Its Canceled flag is true
			// when the chosen update is anything other than Full.
			if (oldVersion != null)
				OnUpdated(new WorkspaceEventArgs(update != WorkspaceUpdate.Full, failures.Combine()));
		}

		void UpdateIfNeeded() {
			var oldVersion = WorkspaceVersion.Read(this);

			var newVersion = WorkspaceVersion.Current;
			// Update is skipped only when the versions compare equal.
			if (newVersion != oldVersion) Update(oldVersion, newVersion);
		}

		string GetTamPath(string subSetting) => Path.Combine(TamWorkspacePath,
			UserSettings.GetPath(WorkspaceSettings.Instance, subSetting, true));

		/// <summary>Canges the current workspace.</summary>
		/// <param name="filePath">The absolute path to the new workspace file.</param>
		/// <returns>The new workspace or the old one in case of a failure to change.</returns>
		/// <remarks>Failure to change is non exceptional.</remarks>
		public static Workspace Change(string filePath) {
			// Read once, so the whole change works against the same previous workspace.
			var oldWorkspace = current;

			string workspaceFilePath;
			Workspace workspace;
			bool changingAnnounced;
			bool userCancel;
			bool workspaceChanged;
			bool changeFailed;
			try {

				// This block does a bunch of checks that .NET guards with unfriendly exceptions.
				// Instead we want to continue with a working workspace and also handle the case
				// gracefully when someone accedentially chooses a file that does not exist.
				// In particular it does all checks that the FileDialog's CheckFileExists do. See:
				// System.Windows.Forms.FileDialog
				if (Path.IsPathRooted(filePath)) {
					workspaceFilePath = filePath;
				} else {
					// A relative path is resolved against the process's current directory at the
					// time of the call.
					workspaceFilePath = Path.Combine(Directory.GetCurrentDirectory(), filePath);
				}
				// Called only for its exceptions. ArgumentException covers invalid characters or
				// an empty path, and PathTooLongException covers overlong paths. Both go to the
				// retry logic.
				Path.GetDirectoryName(workspaceFilePath); // we cannot deal with a file located at the associated root of a path


			} catch (ArgumentException failure) {
				return RetryChange(filePath, oldWorkspace, false, failure);

			} catch (PathTooLongException failure) {
				return RetryChange(filePath, oldWorkspace, false, failure);

			}

			workspace = new Workspace(workspaceFilePath);
			// The very first change cannot be canceled, and no Changing event is raised for it.
			if (oldWorkspace == null) {
				changingAnnounced = false;
				userCancel = false;
			} else {
				changingAnnounced = true;
				userCancel = !workspace.OnChanging();
			}

			if (!userCancel) {

				// Runs before the file is created and outside the try block, so its exceptions
				// reach the caller.
				workspace.UpdateIfNeeded();
				try {
					workspace.CreateWorkspaceFile();
					workspace.UpdateMru();
					workspaceChanged = true;
					changeFailed = false;

				} catch (IOException failure) {
					// one cannot change the workspace
					workspace = RetryChange(filePath, oldWorkspace, changingAnnounced, failure);
					workspaceChanged = false;
					changeFailed = true;

				} catch (UnauthorizedAccessException failure) {
					// one cannot change the workspace
					workspace = RetryChange(filePath, oldWorkspace, changingAnnounced, failure);
					workspaceChanged = false;
					changeFailed = true;

				} catch (NotSupportedException failure) {
					// weird path
					workspace = RetryChange(filePath, oldWorkspace, changingAnnounced, failure);
					workspaceChanged = false;
					changeFailed = true;

				}

			} else {
				workspace = oldWorkspace ?? Fallback;
				workspaceChanged = false;
				changeFailed = false;
			}

			if (workspaceChanged) {

				current = workspace;
				var settings = WorkspaceConfigurationSettings.Instance;
				// The path is saved as passed in, not the absolute form used for the workspace.
				settings.WorkspaceFile = filePath;
				settings.Save();

			} else if (oldWorkspace == null) {

				// Even a failed or canceled first change sets a workspace, so Current never
				// returns null afterwards.
				current = workspace; // change to fallback, so that all code can rely on a non-null workspace
				workspaceChanged = true;
				userCancel = false;
			}

			// Failed changes have already raised Changed inside RetryChange, so it is not raised
			// again here.
			if (workspaceChanged || !changeFailed) {
				OnChanged(workspace, userCancel, null);
			}

			return workspace;
		}


		/// <summary>Canges the current workspace.</summary>
		/// <param name="filePath">The absolute path to the new workspace file.</param>
		/// <param name="needsToExist">
		///    A <see cref="bool"/> value indicating whether to change cannot use
		///    a path that does not identify an existing file.
		/// </param>
		/// <returns>
		///   The new workspace or <c>null</c> if the path does not exist.
		/// </returns>
		/// <remarks>
		/// Failure to change (other than non existing paths) is non exceptional.
		/// </remarks>
		public static Workspace Change(string filePath, bool needsToExist) {
			// A missing file is dropped from the recent list and no change or event happens. This
			// list update is not saved here.
			if (needsToExist && !File.Exists(filePath)) {
				UpgradableWorkspaceSettings.Instance.InitializedMruWorkspaceFiles.Remove(filePath);
				return null;
			}
			return Change(filePath);
		}

		const string DateTimeFormat = @"yyyy'-'MM'-'dd'T'HHmm";
		public const string DocumentationDirectory = "Doc";
		public const string ProjectDirectory = "Projects";

		/// <summary>
		///    Appends the current date and time to the given
		///    path using the format see in the documentation.
		/// </summary>
		/// <param name="path">
		///    Path to which add the date and time.
		/// </param>
		public static string AddDateTime(string path) {
			// Appends the local time as year-month-day, a literal 'T', then hours and minutes
			// without a separator.
			return path + "-" + DateTime.Now.ToString(DateTimeFormat, CultureInfo.CurrentCulture);
		}

		/// <summary>Gets some description of a workspace file path.</summary>
		/// <remarks>Suitable for use in logs and caption bars etc.</remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static string GetShortDescription(string workspaceFilePath) {
			string workspaceFolder;
			try {
				// Only a path that is too long is mapped to a placeholder. Other invalid paths
				// throw.
				workspaceFolder = Path.GetDirectoryName(workspaceFilePath);
			} catch (PathTooLongException) {
				return "<Path too long>";
			}
			var workspaceFileName = Path.GetFileNameWithoutExtension(workspaceFilePath);
			var projectFolderName = Path.GetFileName(workspaceFolder);
			// The default file name shows just the folder name. Any other name is added in
			// brackets, as "Folder [name]".
			return workspaceFileName == WorkspaceConfigurationSettings.Instance.DefaultWorkspaceFilename
				? projectFolderName
				: $"{projectFolderName} [{workspaceFileName}]";
		}

		/// <summary>
		///    Returns a displayable string for the workspace.
		/// </summary>
		/// <returns>A displayable string.</returns>
		public override string ToString() => GetShortDescription(WorkspaceFile);

		/// <summary>
		///    The archetype type used for measurement settings.
		/// </summary>
		public static readonly Type MeasurementArtifactType = typeof(UserSettings);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use the SettingsPath property.", false)]
		public string WorkspaceSettingsPath => SettingsPath;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use the ConfigurationPath property.", false)]
		public string TamConfigurationPath => ConfigurationPath;

		/// <summary>Gets the TAMA path of the workspace.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use the GetTamaPath extension method.", true)]
		public string TamaPath => null;

		/// <summary>Gets the default firmware path.</summary>
		[Obsolete("Use the GetFirmwarePath extension method.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string FirmwarePath => null;

		/// <summary>
		///    The archetype type used for configuration settings.
		/// </summary>
		public static readonly Type ConfigurationArtifactType = typeof(IPreferences);
	}

	public sealed class WorkspaceChangingEventArgs : CancelEventArgs {
		internal WorkspaceChangingEventArgs() { }
		public bool Handled { get; set; }
	}

	public sealed class WorkspaceEventArgs : EventArgs {
		readonly Exception failure;
		readonly bool canceled;

		internal WorkspaceEventArgs(bool canceled, Exception failure) {
			this.failure = failure;
			this.canceled = canceled;
		}

		public Exception Failure => failure;

		public bool Canceled => canceled;
	}

	/// <summary>Represents a workspace failure.</summary>
	[Serializable]
	public sealed class WorkspaceException : Exception {
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkspaceException"/> class.
		/// </summary>
		public WorkspaceException() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkspaceException"/> class.
		/// with a specified error message.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		public WorkspaceException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkspaceException"/> class
		/// with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception, or a null reference
		/// if no inner exception is specified.
		/// </param>
		public WorkspaceException(string message, Exception inner) : base(message, inner) { }

		WorkspaceException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }

		[System.Security.Permissions.SecurityPermission(
			System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
		}
	}


}
