namespace Melbenex.TriaLink.Adapter.Pci.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    [global::System.Configuration.SettingsGroupNameAttribute("Melbenex.Tam")]
    internal sealed class BackwardCompatibilitySettings : global::System.Configuration.ApplicationSettingsBase, global::Melbenex.Configuration.IApplicationSettings {
        
        private static BackwardCompatibilitySettings defaultInstance = ((BackwardCompatibilitySettings)(global::System.Configuration.SettingsBase.Synchronized(new BackwardCompatibilitySettings())));
        
        private static int initialized;
        
        private BackwardCompatibilitySettings() {
        }
        
        public static BackwardCompatibilitySettings Instance {
            get {
                if (global::System.Threading.Interlocked.Exchange(ref initialized, 1) == 0) global::Melbenex.Configuration.UserSettings.RegisterForAdditionalServices(defaultInstance);
                return defaultInstance;
            }
        }
        
        public static BackwardCompatibilitySettings Default {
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
