namespace Melbenex.Tam.Configuration.Workspace {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0" +
        ".0.0")]
    [global::System.Configuration.SettingsGroupNameAttribute("Melbenex.Workspace")]
    internal sealed partial class WorkspaceSettings : global::System.Configuration.ApplicationSettingsBase, Melbenex.Configuration.ICorrectableSettings, Melbenex.Configuration.IApplicationSettings, Melbenex.Configuration.IPreferences {
        private static int _initialized;

        private WorkspaceSettings() {
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tama")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescription("The name of the directory within the TAM workspace directory where to expect TAM" +
            "A programs.")]
        public string TamaDirectory {
            get {
                return ((string)(this["TamaDirectory"]));
            }
            set {
                this["TamaDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firmware")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescription("The name of the directory within the TAM workspace directory where to expect firm" +
            "ware files.")]
        public string FirmwareDirectory {
            get {
                return ((string)(this["FirmwareDirectory"]));
            }
            set {
                this["FirmwareDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firmware")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescription("The name of the directory within the TAM workspace directory where to expect FPGA" +
            " firmware files.")]
        public string FpgaFirmwareDirectory {
            get {
                return ((string)(this["FpgaFirmwareDirectory"]));
            }
            set {
                this["FpgaFirmwareDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firmware")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
        [global::System.Configuration.SettingsDescription("The name of the directory within the TAM workspace directory where to expect CPU" +
            " firmware files.")]
        public string CpuFirmwareDirectory {
            get {
                return ((string)(this["CpuFirmwareDirectory"]));
            }
            set {
                this["CpuFirmwareDirectory"] = value;
            }
        }

        public event System.EventHandler<Melbenex.Configuration.InvalidSettingEventArgs>? InvalidSettingDetected;

        public void Correct(Melbenex.Configuration.InvalidSettingEventArgs args) {
            InvalidSettingDetected?.Invoke(this, args);
        }

        public System.Collections.Generic.IEnumerable<Melbenex.Configuration.SettingsPreferenceDescriptor> Preferences {
            get {
                global::System.Collections.Generic.List<Melbenex.Configuration.SettingsPreferenceDescriptor> preferences = new global::System.Collections.Generic.List<Melbenex.Configuration.SettingsPreferenceDescriptor>();
                if (Melbenex.Configuration.Preference.ShowAdvancedContent) {
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(TamaDirectory), "TAMA program directory", "Workspace (advanced)", "Melbenex.Tam.UI.Design.WorkspaceRelativeFolderEditor`1[[" + typeof(TamaNode).AssemblyQualifiedName + "]], Tam.UI", false));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(FirmwareDirectory), "Firmware directory", "Workspace (advanced)", "Melbenex.Tam.UI.Design.WorkspaceRelativeFolderEditor`1[[" + Melbenex.Firmware.FirmwareFileQuery.DefaultSettingsArtifactType.AssemblyQualifiedName + "]], Tam.UI", false));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(CpuFirmwareDirectory), "Firmware directory (CPU)", "Workspace (advanced)", "Melbenex.Tam.UI.Design.WorkspaceRelativeFolderEditor`1[[" + Melbenex.Tam.Firmware.CpuFirmwareDownloader.CpuFirmwareArtifactType.AssemblyQualifiedName + "]], Tam.UI", false));
                    preferences.Add(new Melbenex.Configuration.Preference(this, nameof(FpgaFirmwareDirectory), "Firmware directory (FPGA)", "Workspace (advanced)", "Melbenex.Tam.UI.Design.WorkspaceRelativeFolderEditor`1[[" + Melbenex.Tam.Firmware.CpuFirmwareDownloader.FpgaFirmwareArtifactType.AssemblyQualifiedName + "]], Tam.UI", false));
                }
                return preferences;
            }
        }
        
        public static WorkspaceSettings Instance {
            get {
                if (global::System.Threading.Interlocked.Exchange(ref _initialized, 1) == 0) {
                    Melbenex.Configuration.UserSettings.RegisterForAdditionalServices(defaultInstance);
                }
                return defaultInstance;
            }
        }
    }
}

namespace Melbenex.Tam.Configuration.Workspace {
    
    
    internal sealed partial class WorkspaceSettings {
        
        private static WorkspaceSettings defaultInstance = ((WorkspaceSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new WorkspaceSettings())));
        
        public static WorkspaceSettings Default {
            get {
                return defaultInstance;
            }
        }

        event global::System.Configuration.SettingsSavingEventHandler Melbenex.Configuration.IApplicationSettings.SettingsSaving {
            add {
                this.SettingsSaving += value;
            }
            remove {
                this.SettingsSaving -= value;
            }
        }

        void Melbenex.Configuration.IApplicationSettings.Reset() {
            this.Reset();
        }

        void Melbenex.Configuration.IApplicationSettings.Reload() {
            this.Reload();
        }
    }
}
