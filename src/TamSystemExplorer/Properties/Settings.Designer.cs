namespace Melbenex.Tam.UI.Explorer.Properties {
    using Melbenex.Configuration;
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    [global::System.Configuration.SettingsGroupName("Melbenex.Tam.UI.Explorer")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase, IPreferences, IApplicationSettings {
        private static int _initialized;

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private Settings() {
        }

        public static Settings Instance {
            get {
                if (System.Threading.Interlocked.Exchange(ref _initialized, 1) == 0) {
                    UserSettings.RegisterForAdditionalServices(defaultInstance);
                }
                return defaultInstance;
            }
        }

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(WorkspaceSettingsProvider))]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.SettingsDescription("Whether to simulate hardware according to the TAM configuration path preference. " +
            "You must restart the application for the changes to take effect.")]
        public bool IsSimulated {
            get {
                return ((bool)(this["IsSimulated"]));
            }
            set {
                this["IsSimulated"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(WorkspaceSettingsProvider))]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Initialize")]
        [global::System.Configuration.SettingsDescription("The used addressing mode during startup. " +
            "You must restart the application for the changes to take effect.")]
        public global::Melbenex.TriaLink.TriaLinkBootMode BootMode {
            get {
                return ((global::Melbenex.TriaLink.TriaLinkBootMode)(this["BootMode"]));
            }
            set {
                this["BootMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        [global::System.Configuration.SettingsDescription("Gets or sets the location of the application window.")]
        public global::System.Drawing.Point WindowLocation {
            get {
                return ((global::System.Drawing.Point)(this["WindowLocation"]));
            }
            set {
                this["WindowLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("945, 804")]
        [global::System.Configuration.SettingsDescription("Gets or sets the size of the application window.")]
        public global::System.Drawing.Size WindowSize {
            get {
                return ((global::System.Drawing.Size)(this["WindowSize"]));
            }
            set {
                this["WindowSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.SettingsDescription("Gets or sets a value indicating whether the application window is maximized.")]
        public bool WindowMaximized {
            get {
                return ((bool)(this["WindowMaximized"]));
            }
            set {
                this["WindowMaximized"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(WorkspaceSettingsProvider))]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.SettingsDescription(
            "Whether Ethernet over Tria-Link communication is disabled. " +
            "Note that the browse devices command will enable EoT, effectively ignoring this setting. " +
            "You must restart for the changes to take effect."
        )]
        public bool DisableEot {
            get {
                return ((bool)(this["DisableEot"]));
            }
            set {
                this["DisableEot"] = value;
            }
        }
    }
}
