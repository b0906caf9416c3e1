namespace Melbenex.Firmware.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.7.0.0")]
    [global::System.Configuration.SettingsGroupNameAttribute("Melbenex.Firmware")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase, Melbenex.Configuration.IPreferences, Melbenex.Configuration.IApplicationSettings {
        
        private static int _initialized;
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(Melbenex.Configuration.VolatileSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Whether to attempt to continue operation despite of inconsistent input. Note that " +
            "this setting is not persisted in between sessions.")]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PermitAnomalies {
            get {
                return ((bool)(this["PermitAnomalies"]));
            }
            set {
                this["PermitAnomalies"] = value;
            }
        }
        
        private Settings() {
        }
        
        public static Settings Instance {
            get {
                if (System.Threading.Interlocked.Exchange(ref _initialized, 1) == 0) {
                    Configuration.UserSettings.RegisterForAdditionalServices(defaultInstance);
                }
                return defaultInstance;
            }
        }

        event global::System.Configuration.SettingsSavingEventHandler global::Melbenex.Configuration.IApplicationSettings.SettingsSaving {
            add {
                SettingsSaving += value;
            }
            remove {
                SettingsSaving -= value;
            }
        }

        void global::Melbenex.Configuration.IApplicationSettings.Reset() => Reset();

        void global::Melbenex.Configuration.IApplicationSettings.Reload() => Reload();

        System.Collections.Generic.IEnumerable<global::Melbenex.Configuration.SettingsPreferenceDescriptor> global::Melbenex.Configuration.IPreferences.Preferences {
            get {
                var descriptors = new System.Collections.Generic.List<Configuration.SettingsPreferenceDescriptor>();
                if (Configuration.Preference.ShowAdvancedContent) {
                    descriptors.Add(new Configuration.Preference(this, nameof(PermitAnomalies), "Permit firmware anomalies", "Behavior (advanced)"));
                }
                return descriptors;
            }
        }
    }
}
