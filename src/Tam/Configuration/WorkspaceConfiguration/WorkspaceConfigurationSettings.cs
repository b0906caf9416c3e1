/*
 * Keeps the settings that locate a workspace in one synchronized singleton. The user-scoped
 * settings are the workspace file, the default workspace directory and the settings subdirectory;
 * the default file name and extension are application-scoped and read-only. The first read of
 * Instance registers additional services once, choosing AutoSave only when WorkspaceVersion
 * reports the running SDK version as installed. Correct raises InvalidSettingDetected for
 * subscribers. Preferences offers DefaultWorkspacePath for editing only while advanced content is
 * shown.
 */
namespace Melbenex.Configuration.WorkspaceConfiguration {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute( "Melbenex.Workspace")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute( "Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0" +
        ".0.0")]
    internal sealed class WorkspaceConfigurationSettings : global::System.Configuration.ApplicationSettingsBase, IPreferences, IApplicationSettings, ICorrectableSettings {
        /// <summary>
        /// 0 until Instance is first read; the atomic exchange sets it to 1 so registration happens
        /// once.
        /// </summary>
        static int initialized;
        WorkspaceConfigurationSettings() {
        }
        public static WorkspaceConfigurationSettings Instance { get {
                // Only the caller that sees the old value 0 registers. IsInstalled looks up a
                // registry key for the running assembly's version; when it exists, only AutoSave
                // is requested, otherwise the overload without flags picks the services.
                if (System.Threading.Interlocked.Exchange(ref initialized, 1) == 0)
                    if (WorkspaceVersion.Current.IsInstalled)
                        UserSettings.RegisterForAdditionalServices(defaultInstance, UserSettingsServices.AutoSave);
                    else
                        UserSettings.RegisterForAdditionalServices(defaultInstance);
                return defaultInstance; } }
        public event System.EventHandler<InvalidSettingEventArgs> InvalidSettingDetected;
        /// <summary>
        /// Raises InvalidSettingDetected only when at least one handler is subscribed.
        /// </summary>
        public void Correct(InvalidSettingEventArgs args) { System.EventHandler<InvalidSettingEventArgs> handler = InvalidSettingDetected; if (handler != null) InvalidSettingDetected(this, args); }
        System.Collections.Generic.IEnumerable<SettingsPreferenceDescriptor> IPreferences.Preferences { get {
                var list = new System.Collections.Generic.List<SettingsPreferenceDescriptor>();
                // The flag is checked on every read, so a change to ShowAdvancedContent alters the
                // list the next time it is read.
                if (Preference.ShowAdvancedContent)
                    list.Add(new Preference(this, nameof(DefaultWorkspacePath), "Default workspace", "Workspace (advanced)", "System.Windows.Forms.Design.FolderNameEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false));
                return list;
            } }

        /// <summary>
        /// Built during static initialization, so Instance and Default always return this same
        /// object.
        /// </summary>
        private static WorkspaceConfigurationSettings defaultInstance = ((WorkspaceConfigurationSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new WorkspaceConfigurationSettings())));

        public static WorkspaceConfigurationSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The default is an empty string, so an unset file reads as empty, not null.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.SettingsDescriptionAttribute("The Melbenex workspace file to use. A relative path is rooted in the directory whe" +
            "re this library resides. If not set, defaults to a file Workspace.TAMws in the di" +
            "rectory specified by the DefaultWorkspace and TamWorkspaceDirectory settings. You" +
            " may need to restart the application for the changes to take effect.")]
        public string WorkspaceFile {
            get {
                return ((string)(this["WorkspaceFile"]));
            }
            set {
                this["WorkspaceFile"] = value;
            }
        }
        
        /// <summary>
        /// No default value attribute is given, so the value comes entirely from
        /// DefaultWorkspaceProvider.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(DefaultWorkspaceProvider))]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("The directory of the default Melbenex workspace to use. This is an absolute path. C" +
"hanging this setting requires administrator privilege. CAUTION: On a 64bit system," +
" this property has different values for 32bit apps than for 64bit apps.")]
        public string DefaultWorkspacePath {
            get {
                return ((string)(this["DefaultWorkspacePath"]));
            }
            set {
                this["DefaultWorkspacePath"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to "Settings" when no value is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Settings")]
        [global::System.Configuration.SettingsDescriptionAttribute("The workspace related settings directory. This path is relative to the directory s" +
            "pecified by the TamWorkspaceDirectory setting.")]
        public string WorkspaceSettingsDirectory {
            get {
                return ((string)(this["WorkspaceSettingsDirectory"]));
            }
            set {
                this["WorkspaceSettingsDirectory"] = value;
            }
        }
        
        /// <summary>
        /// Application scope gives this property only a getter; with the extension below, the
        /// defaults are "Workspace" and "TAMws".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Workspace")]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets the default file name of the workspace configuration, without extension.")]
        public string DefaultWorkspaceFilename {
            get {
                return ((string)(this["DefaultWorkspaceFilename"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TAMws")]
        [global::System.Configuration.SettingsDescriptionAttribute("Gets the default file extension of the workspace configuration.")]
        public string DefaultWorkspaceFileExtension {
            get {
                return ((string)(this["DefaultWorkspaceFileExtension"]));
            }
        }

        /// <summary>
        /// These explicit interface members only forward to the inherited ApplicationSettingsBase
        /// members.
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
