using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Threading;

namespace Melbenex.Configuration.WorkspaceConfiguration {
	[SettingsGroupName("Melbenex.Workspace")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
	internal sealed class UpgradableWorkspaceSettings
		: ApplicationSettingsBase, IPreferences, IApplicationSettings, ICorrectableSettings {

		static int initialized;

		UpgradableWorkspaceSettings() {
		}

		public static UpgradableWorkspaceSettings Instance {
			get {
				if (Interlocked.Exchange(ref initialized, 1) == 0)
					UserSettings.RegisterForAdditionalServices(defaultInstance);
				return defaultInstance;
			}
		}

		public StringCollection InitializedMruWorkspaceFiles {
			get {
				var value = MruWorkspaceFiles;
				if (value == null)
					MruWorkspaceFiles = value = new StringCollection();
				return value;
			}
		}

		public event EventHandler<InvalidSettingEventArgs> InvalidSettingDetected;
		public void Correct(InvalidSettingEventArgs args) => InvalidSettingDetected?.Invoke(this, args);

		IEnumerable<SettingsPreferenceDescriptor> IPreferences.Preferences { get {
				var list = new List<SettingsPreferenceDescriptor>();
				if (Preference.ShowAdvancedContent)
					list.Add(new Preference(this, nameof(MruWorkspaceCount), "Recent workspace count", "Workspace (advanced)"));
				return list;
			} }

		static UpgradableWorkspaceSettings defaultInstance = (UpgradableWorkspaceSettings)Synchronized(new UpgradableWorkspaceSettings());

		public static UpgradableWorkspaceSettings Default {
			get {
				return defaultInstance;
			}
		}
		
		[UserScopedSetting()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.SettingsDescriptionAttribute("Gets the list of most recently used workspace files.")]
		public StringCollection MruWorkspaceFiles {
			get {
				return ((StringCollection)(this["MruWorkspaceFiles"]));
			}
			set {
				this["MruWorkspaceFiles"] = value;
			}
		}

		[UserScopedSetting()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		[global::System.Configuration.SettingsDescriptionAttribute("The maximal length of the list of most recently used workspaces. The maximal va" +
            "lue for this setting is 24.")]
		public int MruWorkspaceCount {
			get {
				return ((int)(this["MruWorkspaceCount"]));
			}
			set {
				this["MruWorkspaceCount"] = value;
			}
		}

		event global::System.Configuration.SettingsSavingEventHandler global::Melbenex.Configuration.IApplicationSettings.SettingsSaving
		{
			add { this.SettingsSaving += value; }
			remove { this.SettingsSaving -= value; }
		}

		void global::Melbenex.Configuration.IApplicationSettings.Reset()
		{
			this.Reset();
		}

		void global::Melbenex.Configuration.IApplicationSettings.Reload()
		{
			this.Reload();
		}

	}
}
