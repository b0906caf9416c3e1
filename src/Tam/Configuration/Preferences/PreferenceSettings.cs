/*
 * Holds the single ShowAdvancedContent user preference as one synchronized ApplicationSettingsBase
 * singleton. Instance registers that singleton with UserSettings for additional services the first
 * time it is read, while Default returns the same object without registering it. Correct raises
 * InvalidSettingDetected so subscribers can repair a bad value. The Preferences list exposes the
 * setting to a preference editor, and the explicit interface members forward to the base class.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using Melbenex.Configuration.WorkspaceConfiguration;

namespace Melbenex.Configuration.Preferences {
	/// <summary>
	/// General user preferences.
	/// </summary>
	[SettingsGroupName("Melbenex.Configuration")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
	internal sealed class PreferenceSettings : ApplicationSettingsBase, ICorrectableSettings, IApplicationSettings, IPreferences {

		/// <summary>
		/// Starts at 0; the first read of Instance swaps in 1, and only that read sees 0, so
		/// registration runs once even under concurrent callers.
		/// </summary>
		static int initialized;

		PreferenceSettings() { }

		public static PreferenceSettings Instance {
			get {
				if (Interlocked.Exchange(ref initialized, 1) == 0)
					UserSettings.RegisterForAdditionalServices(defaultInstance);
				return defaultInstance;
			}
		}

		public void Correct(InvalidSettingEventArgs args) => InvalidSettingDetected?.Invoke(this, args);

		public event EventHandler<InvalidSettingEventArgs> InvalidSettingDetected;

		IEnumerable<SettingsPreferenceDescriptor> IPreferences.Preferences { get {
				// A new list and descriptor are built on every read.
				var list = new List<SettingsPreferenceDescriptor> { new Preference(this, nameof(ShowAdvancedContent), "Show advanced content", "Advanced", (Type)null, true) };
				return list;
			} }

		/// <summary>
		/// Static initialization creates the object before Instance or Default can return it, and
		/// Synchronized marks it for thread-safe access.
		/// </summary>
		static PreferenceSettings defaultInstance = (PreferenceSettings)Synchronized(new PreferenceSettings());

		public static PreferenceSettings Default {
			get {
				return defaultInstance;
			}
		}
		
		/// <summary>
		/// Stored through WorkspaceSettingsProvider instead of the default provider; reads False
		/// when nothing is stored.
		/// </summary>
		[UserScopedSetting()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		[global::System.Configuration.SettingsDescriptionAttribute("Whether to show content allowing for advanced usage scenarios. You might need t" +
            "o restart the application for the changes to take effect.")]
		[SettingsProvider(typeof(WorkspaceSettingsProvider))]
		public bool ShowAdvancedContent {
			get {
				return ((bool)(this["ShowAdvancedContent"]));
			}
			set {
				this["ShowAdvancedContent"] = value;
			}
		}

		/// <summary>
		/// The explicit interface members here and below only forward to the inherited
		/// ApplicationSettingsBase members.
		/// </summary>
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
