namespace Melbenex.TriaLink.Adapter.Simulation.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.5.0.0")]
    [global::System.Configuration.SettingsGroupNameAttribute("Melbenex.Tam.Simulation")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase, global::Melbenex.Configuration.IPreferences, global::Melbenex.Configuration.IApplicationSettings {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        static int _initialized;

        public static Settings Default => defaultInstance;

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescription("Gets or sets the number of Tria-Link ticks to count until the greatest common divis" +
            "or of all task cycle times is reached. You must restart the application for the" +
            " changes to take effect.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TickTimeFactor {
            get {
                return ((int)(this["TickTimeFactor"]));
            }
            set {
                this["TickTimeFactor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescription("Gets or sets the slowdown factor of the simulation compared to real-time.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double Throttle {
            get {
                return ((double)(this["Throttle"]));
            }
            set {
                this["Throttle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescription("Gets the rate of logging simulation workload statistics.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00:00:10")]
        public global::System.TimeSpan DebugLogDuration {
            get {
                return ((global::System.TimeSpan)(this["DebugLogDuration"]));
            }
            set {
                this["DebugLogDuration"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescription("Gets or sets the network host to which IP tunneling traffic shall be redirected. If" +
            " not specified, each simulated device attempts to redirect to its non-simulated" +
            " counterpart. You must restart the application for the changes to take effect.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RemoteHost {
            get {
                return ((string)(this["RemoteHost"]));
            }
            set {
                this["RemoteHost"] = value;
            }
        }

        Settings() {
        }

        public static Settings Instance{
            get{
                if (global::System.Threading.Interlocked.Exchange(ref _initialized, 1) == 0)
                    global::Melbenex.Configuration.UserSettings.RegisterForAdditionalServices(defaultInstance);
                return defaultInstance;
            }
        }

        global::System.Collections.Generic.IEnumerable<global::Melbenex.Configuration.SettingsPreferenceDescriptor> global::Melbenex.Configuration.IPreferences.Preferences {
            get {
                global::System.Collections.Generic.ICollection<global::Melbenex.Configuration.SettingsPreferenceDescriptor> value;
                if (global::Melbenex.Configuration.Preference.ShowAdvancedContent)
                {
                    value = new global::System.Collections.Generic.List<global::Melbenex.Configuration.SettingsPreferenceDescriptor>
                    {
                        new global::Melbenex.Configuration.Preference(this, nameof(RemoteHost), "Remote host (advanced)", "Simulation"),
                        new global::Melbenex.Configuration.Preference(this, nameof(Throttle), "Throttle (advanced)", "Simulation"),
                        new global::Melbenex.Configuration.Preference(this, nameof(TickTimeFactor), "Tick time factor (advanced)", "Simulation")
                    };
                }
                else
                {
                    value = new global::System.Collections.Generic.List<global::Melbenex.Configuration.SettingsPreferenceDescriptor>();
                }
                return value;
            }
        }

        #region IApplicationSettings

        event global::System.Configuration.SettingsSavingEventHandler global::Melbenex.Configuration.IApplicationSettings.SettingsSaving {
            add => SettingsSaving += value;
            remove => SettingsSaving -= value;
        }
        
        void global::Melbenex.Configuration.IApplicationSettings.Reset() => Reset();
        void global::Melbenex.Configuration.IApplicationSettings.Reload() => Reload();

        #endregion
    }
}
