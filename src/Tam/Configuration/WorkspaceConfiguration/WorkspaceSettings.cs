using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;

namespace Melbenex.Configuration.WorkspaceConfiguration {
	[SettingsGroupName("Melbenex.Workspace")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
	internal sealed class WorkspaceSettings : ApplicationSettingsBase, ICorrectableSettings, IApplicationSettings, IPreferences {

		static int initialized;
		WorkspaceSettings() { }

		public static WorkspaceSettings Instance {
			get {
				if (Interlocked.Exchange(ref initialized, 1) == 0)
					UserSettings.RegisterForAdditionalServices(defaultInstance);
				return defaultInstance;
			}
		}

		public event EventHandler<InvalidSettingEventArgs> InvalidSettingDetected;

		public void Correct(InvalidSettingEventArgs args) => InvalidSettingDetected?.Invoke(this, args);

		public IEnumerable<SettingsPreferenceDescriptor> Preferences {
			get {
				var list = new List<SettingsPreferenceDescriptor>();
				if (Preference.ShowAdvancedContent) {
					list.Add(new Preference(this, nameof(TamConfigurationDirectory), "Configuration directory", "Workspace (advanced)", "Melbenex.Tam.UI.Design.WorkspaceRelativeFolderEditor`1[[" + Workspace.ConfigurationArtifactType.AssemblyQualifiedName + "]], Tam.UI", false));
					list.Add(new Preference(this, nameof(MeasurementDirectory), "Measurement directory", "Workspace (advanced)", "Melbenex.Tam.UI.Design.WorkspaceRelativeFolderEditor`1[[" + Workspace.MeasurementArtifactType.AssemblyQualifiedName + "]], Tam.UI", false));
				}
				return list;
			}
		}

		static WorkspaceSettings defaultInstance = (WorkspaceSettings)Synchronized(new WorkspaceSettings());

		public static WorkspaceSettings Default {
			get {
				return defaultInstance;
			}
		}
		
		[UserScopedSetting()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Measurements")]
		[global::System.Configuration.SettingsDescriptionAttribute("The name of the directory within the Melbenex workspace directory where to expec" +
            "t measurements.")]
		[SettingsProvider(typeof(WorkspaceSettingsProvider))]
		public string MeasurementDirectory {
			get {
				return ((string)(this["MeasurementDirectory"]));
			}
			set {
				this["MeasurementDirectory"] = value;
			}
		}

		[UserScopedSetting()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Configuration")]
		[global::System.Configuration.SettingsDescriptionAttribute("The name of the directory within the Melbenex workspace directory where to expec" +
            "t configurations.")]
		[SettingsProvider(typeof(WorkspaceSettingsProvider))]
		public string TamConfigurationDirectory {
			get {
				return ((string)(this["TamConfigurationDirectory"]));
			}
			set {
				this["TamConfigurationDirectory"] = value;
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
