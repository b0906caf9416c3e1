namespace Melbenex.TriaLink.Adapter.Pci.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    [global::System.Configuration.SettingsGroupNameAttribute("Melbenex.TriaLink.Adapter.Pci")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase, global::Melbenex.Configuration.IPreferences, global::Melbenex.Configuration.IApplicationSettings {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        
        private static int initialized;
        
        private Settings() {
        }
        
        public static Settings Instance {
            get {
                if (global::System.Threading.Interlocked.Exchange(ref initialized, 1) == 0) global::Melbenex.Configuration.UserSettings.RegisterForAdditionalServices(defaultInstance);
                return defaultInstance;
            }
        }
        
        global::System.Collections.Generic.IEnumerable<global::Melbenex.Configuration.SettingsPreferenceDescriptor> global::Melbenex.Configuration.IPreferences.Preferences => new global::System.Collections.Generic.List<global::Melbenex.Configuration.SettingsPreferenceDescriptor>();
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Indicates whether the interrupt of the Tria-LInk PCI card is utilized.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PciIrqEnabled {
            get {
                return ((bool)(this["PciIrqEnabled"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Indicates whether to use the old supported driver rather than the next-generation " +
            "driver.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseObsoleteDriver {
            get {
                return ((bool)(this["UseObsoleteDriver"]));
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
        
        void global::Melbenex.Configuration.IApplicationSettings.Reset() {
            Reset();
        }
        
        void global::Melbenex.Configuration.IApplicationSettings.Reload() {
            Reload();
        }
    }
}
