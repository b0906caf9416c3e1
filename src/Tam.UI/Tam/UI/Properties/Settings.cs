/*
 * Holds the user-scoped settings of the explorer controls, each read and written through the
 * settings indexer under a key equal to its property name and persisted by
 * WorkspaceSettingsProvider. One synchronized instance is shared; Instance also registers it once
 * with UserSettings, while Default hands it out without registering. The class offers a subset of
 * the settings as preferences, raises InvalidSettingDetected from Correct, and maps artifact types
 * to workspace folders. SaveDialog.ShowSaveDialog uses these folder methods: GetDefaultPath as a
 * custom place, GetLastPath as the starting folder, and SetLastPath after the user confirms.
 */
namespace Melbenex.Tam.UI.Properties {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Melbenex.Configuration;

	/// <summary>
	/// The user settings of the explorer controls, stored in the workspace.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.Configuration.SettingsGroupNameAttribute("Melbenex.Tam.UI")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase, ICorrectableSettings, IApplicationSettings, IPreferences {
		/// <summary>
		/// Stays 0 until the first read of Instance; Interlocked.Exchange then sets it to 1 and
		/// returns the old value, so only one caller, even across threads, sees 0 and registers.
		/// </summary>
		static int _initialized;

		/// <summary>
		/// The only instance, since the constructor is private; it is passed through Synchronized
		/// because the settings are read from several threads, such as the UI and background work.
		/// </summary>
		static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		/// <summary>
		/// Private so that every user goes through Default or Instance and shares one set of
		/// values.
		/// </summary>
		Settings() {
		}

		/// <summary>
		/// Returns the shared instance without registering it; code that needs the additional
		/// services of UserSettings reads Instance instead.
		/// </summary>
		public static Settings Default => defaultInstance;

		public static Settings Instance {
			get {
				// The first call gets 0 back from the exchange and registers; every later call
				// gets 1 and skips it, so the registration happens at most once per process.
				if (global::System.Threading.Interlocked.Exchange(ref _initialized, 1) == 0) {
					UserSettings.RegisterForAdditionalServices(defaultInstance);
				}
				return defaultInstance;
			}
		}

		/// <summary>
		/// Each property below follows one pattern: the getter casts the indexer value to the
		/// property type, and the setter stores it under the same key. The default here is 0.2
		/// seconds.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The period by which live views (register grid, axis monitor, monitors) refresh their values.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("00:00:00.2")]
		public global::System.TimeSpan RefreshPeriod {
			get {
				return ((global::System.TimeSpan)(this["RefreshPeriod"]));
			}
			set {
				this["RefreshPeriod"] = value;
			}
		}

		/// <summary>
		/// The default of 356 is read only when no stored value exists for this key.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The width of the tree view in the explorer.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("356")]
		public int TreeViewWidth {
			get {
				return ((int)(this["TreeViewWidth"]));
			}
			set {
				this["TreeViewWidth"] = value;
			}
		}

		/// <summary>
		/// The default of 479 pairs with the width default above.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The height of the tree view in the explorer.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("479")]
		public int TreeViewHeight {
			get {
				return ((int)(this["TreeViewHeight"]));
			}
			set {
				this["TreeViewHeight"] = value;
			}
		}

		/// <summary>
		/// The default of 295 applies until the user changes the layout and it is stored.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The height of the scope in the explorer.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("295")]
		public int ScopeHeight {
			get {
				return ((int)(this["ScopeHeight"]));
			}
			set {
				this["ScopeHeight"] = value;
			}
		}

		/// <summary>
		/// The default is 10000 entries; Preferences lists this setting under the Log category, so
		/// the user can change it there.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The maximal number of entries the log viewer keeps.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10000")]
		public int LogViewerCapacity {
			get {
				return ((int)(this["LogViewerCapacity"]));
			}
			set {
				this["LogViewerCapacity"] = value;
			}
		}

		/// <summary>
		/// The default string Information is converted to the TraceEventType member of that name.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The least important level of the entries the log viewer shows.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Information")]
		public global::System.Diagnostics.TraceEventType LogViewerLevel {
			get {
				return ((global::System.Diagnostics.TraceEventType)(this["LogViewerLevel"]));
			}
			set {
				this["LogViewerLevel"] = value;
			}
		}

		/// <summary>
		/// The empty default means no scope configuration is named. Preferences offers this setting
		/// under Startup with an editor for workspace-relative file names.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The path to the scope configuration file to load after the TAM configuration, relative to the configuration directory within the Melbenex workspace. An absolute path is allowed. No configuration will be loaded if the file does not exist.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string ScopeConfigurationPath {
			get {
				return ((string)(this["ScopeConfigurationPath"]));
			}
			set {
				this["ScopeConfigurationPath"] = value;
			}
		}

		/// <summary>
		/// The default string True is converted to the bool true, so auto-loading is on until
		/// turned off.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("Whether the scope is filled with the default plots of the selected node when it has none.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ScopeAutoLoadEnabled {
			get {
				return ((bool)(this["ScopeAutoLoadEnabled"]));
			}
			set {
				this["ScopeAutoLoadEnabled"] = value;
			}
		}

		/// <summary>
		/// The default is six seconds; Preferences lists it only when advanced content is shown.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The maximal delay by which the live scope may lag behind the acquisition.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("00:00:06")]
		public global::System.TimeSpan LiveScopeMaxDelay {
			get {
				return ((global::System.TimeSpan)(this["LiveScopeMaxDelay"]));
			}
			set {
				this["LiveScopeMaxDelay"] = value;
			}
		}

		/// <summary>
		/// The default is 100; like the delay above, Preferences offers it only as advanced
		/// content.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The maximal number of annotations (gaps) a scope shows.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("100")]
		public int MaximalAnnotationCount {
			get {
				return ((int)(this["MaximalAnnotationCount"]));
			}
			set {
				this["MaximalAnnotationCount"] = value;
			}
		}

		/// <summary>
		/// The default is the named color Azure, converted to a System.Drawing.Color.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The plot area color of a scope that is replaced by white when printing or copying.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Azure")]
		public global::System.Drawing.Color PlotAreaDefaultColor {
			get {
				return ((global::System.Drawing.Color)(this["PlotAreaDefaultColor"]));
			}
			set {
				this["PlotAreaDefaultColor"] = value;
			}
		}

		/// <summary>
		/// The default is 12 pixels.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The minimal vertical space of a plot in the scope, in pixels.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("12")]
		public int PlotSpacePixels {
			get {
				return ((int)(this["PlotSpacePixels"]));
			}
			set {
				this["PlotSpacePixels"] = value;
			}
		}

		/// <summary>
		/// The default is 4 pixels; together with the minimal plot space above, it sets how much
		/// height stacked plots take.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The space between stacked plots in the scope, in pixels.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int PlotInterspacePixels {
			get {
				return ((int)(this["PlotInterspacePixels"]));
			}
			set {
				this["PlotInterspacePixels"] = value;
			}
		}

		/// <summary>
		/// String collection defaults are given as serialized string arrays; each entry names one
		/// plot property to show at run time.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The plot properties shown at run time.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Name</string>\r\n  <string>Register</string>\r\n  <string>SamplingTime</string>\r\n  <string>IsMuted</string>\r\n  <string>XAxis</string>\r\n  <string>YAxis</string>\r\n  <string>BasePlot</string>\r\n  <string>LineColor</string>\r\n  <string>LineStyle</string>\r\n  <string>LineWidth</string>\r\n  <string>PointStyle</string>\r\n  <string>Visible</string>\r\n</ArrayOfString>")]
		public global::System.Collections.Specialized.StringCollection PlotBrowsableProperties {
			get {
				return ((global::System.Collections.Specialized.StringCollection)(this["PlotBrowsableProperties"]));
			}
			set {
				this["PlotBrowsableProperties"] = value;
			}
		}

		/// <summary>
		/// These entries name the cursor properties to show.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The cursor properties shown at run time.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Plot</string>\r\n  <string>XPosition</string>\r\n  <string>YPosition</string>\r\n  <string>Color</string>\r\n  <string>LineStyle</string>\r\n  <string>LabelVisible</string>\r\n  <string>SnapMode</string>\r\n  <string>Visible</string>\r\n</ArrayOfString>")]
		public global::System.Collections.Specialized.StringCollection CursorBrowsableProperties {
			get {
				return ((global::System.Collections.Specialized.StringCollection)(this["CursorBrowsableProperties"]));
			}
			set {
				this["CursorBrowsableProperties"] = value;
			}
		}

		/// <summary>
		/// The defaults match the cursor list above, with Reference added first.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The relative cursor properties shown at run time.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Reference</string>\r\n  <string>Plot</string>\r\n  <string>XPosition</string>\r\n  <string>YPosition</string>\r\n  <string>Color</string>\r\n  <string>LineStyle</string>\r\n  <string>LabelVisible</string>\r\n  <string>SnapMode</string>\r\n  <string>Visible</string>\r\n</ArrayOfString>")]
		public global::System.Collections.Specialized.StringCollection RelativeCursorBrowsableProperties {
			get {
				return ((global::System.Collections.Specialized.StringCollection)(this["RelativeCursorBrowsableProperties"]));
			}
			set {
				this["RelativeCursorBrowsableProperties"] = value;
			}
		}

		/// <summary>
		/// These entries name the trigger properties to show.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The trigger properties shown at run time.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Active</string>\r\n  <string>Range</string>\r\n  <string>Slope</string>\r\n  <string>Level</string>\r\n  <string>Plot</string>\r\n  <string>Color</string>\r\n</ArrayOfString>")]
		public global::System.Collections.Specialized.StringCollection TriggerBrowsableProperties {
			get {
				return ((global::System.Collections.Specialized.StringCollection)(this["TriggerBrowsableProperties"]));
			}
			set {
				this["TriggerBrowsableProperties"] = value;
			}
		}

		/// <summary>
		/// These entries name the x axis properties to show.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The x axis properties shown at run time.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Caption</string>\r\n  <string>Mode</string>\r\n  <string>Range</string>\r\n  <string>MajorDivisions</string>\r\n  <string>ScaleType</string>\r\n  <string>Inverted</string>\r\n  <string>Visible</string>\r\n</ArrayOfString>")]
		public global::System.Collections.Specialized.StringCollection XAxisBrowsableProperties {
			get {
				return ((global::System.Collections.Specialized.StringCollection)(this["XAxisBrowsableProperties"]));
			}
			set {
				this["XAxisBrowsableProperties"] = value;
			}
		}

		/// <summary>
		/// The defaults match the x axis list, with Position added before Visible.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The y axis properties shown at run time.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Caption</string>\r\n  <string>Mode</string>\r\n  <string>Range</string>\r\n  <string>MajorDivisions</string>\r\n  <string>ScaleType</string>\r\n  <string>Inverted</string>\r\n  <string>Position</string>\r\n  <string>Visible</string>\r\n</ArrayOfString>")]
		public global::System.Collections.Specialized.StringCollection YAxisBrowsableProperties {
			get {
				return ((global::System.Collections.Specialized.StringCollection)(this["YAxisBrowsableProperties"]));
			}
			set {
				this["YAxisBrowsableProperties"] = value;
			}
		}

		/// <summary>
		/// Starts as an empty array. An entry's index is the integer value of a
		/// WorkspaceArtifactType, and empty strings pad the indices that were never set.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
		[global::System.Configuration.SettingsDescriptionAttribute("The folders last used per kind of workspace artifact, in the order of WorkspaceArtifactType.")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
		public global::System.Collections.Specialized.StringCollection LastPaths {
			get {
				return ((global::System.Collections.Specialized.StringCollection)(this["LastPaths"]));
			}
			set {
				this["LastPaths"] = value;
			}
		}

		#region ICorrectableSettings, IApplicationSettings, IPreferences

		/// <summary>
		/// Correct only raises this event, so without subscribers a call to Correct does nothing.
		/// </summary>
		public event EventHandler<InvalidSettingEventArgs> InvalidSettingDetected;

		/// <summary>
		/// Handlers run synchronously on the caller's thread, with the arguments passed as given.
		/// </summary>
		public void Correct(InvalidSettingEventArgs args) => InvalidSettingDetected?.Invoke(this, args);

		/// <summary>
		/// Exposes the base SettingsSaving event through the interface, so subscribers through
		/// either path share one event.
		/// </summary>
		event global::System.Configuration.SettingsSavingEventHandler IApplicationSettings.SettingsSaving {
			add => SettingsSaving += value;
			remove => SettingsSaving -= value;
		}

		/// <summary>
		/// Forwards to ApplicationSettingsBase.Reset, which brings the settings back to their
		/// default values.
		/// </summary>
		void IApplicationSettings.Reset() => Reset();

		/// <summary>
		/// Forwards to ApplicationSettingsBase.Reload, which reads the values again from the
		/// provider.
		/// </summary>
		void IApplicationSettings.Reload() => Reload();

		/// <summary>
		/// Builds a new list on each read: two entries always, plus three when advanced content is
		/// shown.
		/// </summary>
		IEnumerable<SettingsPreferenceDescriptor> IPreferences.Preferences {
			get {
				// The editor of the scope configuration path is named as a generic type in Tam.UI,
				// closed over TamScope by its assembly-qualified name.
				var preferences = new List<SettingsPreferenceDescriptor> {
					new Preference(this, nameof(ScopeConfigurationPath), "Scope configuration file", "Startup", "Melbenex.Tam.UI.Design.WorkspaceRelativeArtifactFileNameEditor`1[[" + typeof(Melbenex.Tam.Scope.Configuration.TamScope).AssemblyQualifiedName + "]], Tam.UI", false),
					new Preference(this, nameof(LogViewerCapacity), "Log capacity", "Log"),
				};
				// Checked on every read, so changing ShowAdvancedContent takes effect at the next
				// enumeration.
				if (Preference.ShowAdvancedContent) {
					preferences.Add(new Preference(this, nameof(RefreshPeriod), "Refresh period (advanced)", "Views"));
					preferences.Add(new Preference(this, nameof(LiveScopeMaxDelay), "Maximal live scope delay (advanced)", "Scope"));
					preferences.Add(new Preference(this, nameof(MaximalAnnotationCount), "Maximal annotations (advanced)", "Scope"));
				}
				return preferences;
			}
		}

		#endregion

		#region Workspace artifact folders

		/// <summary>
		/// Gets the kind of workspace artifact of an artifact type.
		/// </summary>
		/// <param name="artifactType">The type standing for the artifact, e.g. <see cref="Workspace.MeasurementArtifactType"/>.</param>
		internal static WorkspaceArtifactType GetWorkspaceArtifactType(Type artifactType) {
			// Tests run in order and the first match wins. All but the last compare the exact
			// type, so a subclass of a listed type does not match it.
			if (artifactType == typeof(Workspace)) return WorkspaceArtifactType.WorkspaceConfiguration;
			if (artifactType == typeof(TamaNode)) return WorkspaceArtifactType.Tama;
			if (artifactType == Workspace.MeasurementArtifactType) return WorkspaceArtifactType.Measurement;
			if (artifactType == Melbenex.Firmware.FirmwareFileQuery.DefaultSettingsArtifactType) return WorkspaceArtifactType.Firmware;
			if (artifactType == Melbenex.Tam.Firmware.CpuFirmwareDownloader.CpuFirmwareArtifactType) return WorkspaceArtifactType.CpuFimware;
			if (artifactType == Melbenex.Tam.Firmware.CpuFirmwareDownloader.FpgaFirmwareArtifactType) return WorkspaceArtifactType.FpgaFimware;
			// Types of streamed graph properties are filed with the logs.
			if (artifactType == typeof(Melbenex.Tam.Scope.GraphStreamingProperties)) return WorkspaceArtifactType.Log;
			if (artifactType == typeof(Melbenex.Tam.Scope.Configuration.TamScope)) return WorkspaceArtifactType.ScopeConfiguration;
			// Any type that implements ITamConfigurationNode counts as a TAM configuration, unless
			// an exact match above took it first.
			if (typeof(Melbenex.Tam.Configuration.ITamConfigurationNode).IsAssignableFrom(artifactType)) return WorkspaceArtifactType.TamConfiguration;
			// Any type that matches none of the tests above gets this kind.
			return WorkspaceArtifactType.MiscellaneousConfiguration;
		}

		/// <summary>
		/// Gets the folder of the current workspace where artifacts of a type belong.
		/// </summary>
		/// <param name="artifactType">The type standing for the artifact.</param>
		internal string GetDefaultPath(Type artifactType) {
			// Reads the current workspace once, so all cases below use the same workspace.
			var workspace = Workspace.Current;
			switch (GetWorkspaceArtifactType(artifactType)) {
				case WorkspaceArtifactType.Tama: return workspace.GetTamaPath();
				case WorkspaceArtifactType.Firmware: return workspace.GetFirmwarePath();
				case WorkspaceArtifactType.CpuFimware: return workspace.GetCpuFirmwarePath();
				case WorkspaceArtifactType.FpgaFimware: return workspace.GetFpgaFirmwarePath();
				// The only case that ignores the current workspace: it uses the default workspace
				// path.
				case WorkspaceArtifactType.WorkspaceConfiguration: return Workspace.DefaultWorkspacePath;
				case WorkspaceArtifactType.Measurement: return workspace.MeasurementPath;
				case WorkspaceArtifactType.Log: return workspace.LogPath;
				// Covers ScopeConfiguration, TamConfiguration, MiscellaneousConfiguration and any
				// other kind, all filed in the configuration folder.
				default: return workspace.ConfigurationPath;
			}
		}

		/// <summary>
		/// Gets the folder last used for artifacts of a type; or the default folder if there is none
		/// or it no longer exists.
		/// </summary>
		/// <param name="artifactType">The type standing for the artifact.</param>
		internal string GetLastPath(Type artifactType) {
			// The enum's integer value is the index into LastPaths, so the entries follow the
			// order of WorkspaceArtifactType.
			var index = (int)GetWorkspaceArtifactType(artifactType);
			var lastPaths = LastPaths;
			// A list that is null or too short means nothing was stored yet. For example, index 3
			// with two entries gives null, and the default folder is used.
			var lastPath = lastPaths != null && index < lastPaths.Count ? lastPaths[index] : null;
			// Directory.Exists is checked on every call, so a folder that was removed, or an empty
			// padding entry, falls back to GetDefaultPath.
			return !string.IsNullOrEmpty(lastPath) && Directory.Exists(lastPath) ? lastPath : GetDefaultPath(artifactType);
		}

		/// <summary>
		/// Remembers the folder last used for artifacts of a type.
		/// </summary>
		/// <param name="artifactType">The type standing for the artifact.</param>
		/// <param name="path">The folder.</param>
		internal void SetLastPath(Type artifactType, string path) {
			// Uses the same mapping as GetLastPath, so a folder stored here is read back for every
			// type of the same kind.
			var index = (int)GetWorkspaceArtifactType(artifactType);
			// When nothing is stored yet, a new collection is started.
			var lastPaths = LastPaths ?? new global::System.Collections.Specialized.StringCollection();
			// Pads with empty strings up to the index. For example, index 4 with one entry adds
			// entries 1 to 4, so the count is 5 and slot 4 can be set.
			while (lastPaths.Count <= index) {
				lastPaths.Add(string.Empty);
			}
			lastPaths[index] = path;
			// Assigning through the property stores a newly created collection and passes the
			// change through the settings setter, which changing the list in place does not do.
			LastPaths = lastPaths;
		}

		#endregion
	}
}
