namespace Melbenex.Firmware.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.7.0.0")]
    [global::System.Configuration.SettingsGroupNameAttribute("Melbenex.Firmware")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.VolatileSettingsProvider))]
        [global::System.Configuration.SettingsDescriptionAttribute("Whether to attempt to continue operation despite of inconsistent input. Note that this setting is not persisted in between sessions.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PermitAnomalies {
            get {
                return ((bool)(this["PermitAnomalies"]));
            }
            set {
                this["PermitAnomalies"] = value;
            }
        }
    }
}
