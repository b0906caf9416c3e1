namespace Melbenex.Telemetry
{
  [System.Configuration.SettingsGroupName("Melbenex.Telemetry")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
  internal sealed partial class TelemetrySettings : global::System.Configuration.ApplicationSettingsBase, Melbenex.Configuration.IPreferences, Melbenex.Configuration.IApplicationSettings
  {
    private static int _initialized;

    static TelemetrySettings defaultInstance = ((TelemetrySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new TelemetrySettings())));

    private TelemetrySettings()
    {
    }

    public static TelemetrySettings Default
    {
      get
      {
        return defaultInstance;
      }
    }

    public static TelemetrySettings Instance
    {
      get
      {
        if (global::System.Threading.Interlocked.Exchange(ref _initialized, 1) == 0)
          Melbenex.Configuration.UserSettings.RegisterForAdditionalServices(defaultInstance);
        return defaultInstance;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.SettingsProviderAttribute(typeof(Melbenex.Configuration.WorkspaceSettingsProvider))]
    [global::System.Configuration.SettingsDescriptionAttribute("Whether to allow Melbenex Motion AG to improve this application based upon crash " +
        "and usage data sent to a central server. No sensible or personal information is" +
        " transferred when enabled. Set to None if the machine has no access to the Inter" +
        "net. Error reports are requested to be sent manually by the user. Such error rep" +
        "orts may contain sensible or personal data which can be reviewed. You must resta" +
        "rt the application for the changes to take effect.")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("Confirm")]
    public TelemetryContents EnableTelemetry
    {
      get
      {
        return ((TelemetryContents)(this["EnableTelemetry"]));
      }
      set
      {
        this["EnableTelemetry"] = value;
      }
    }

    event global::System.Configuration.SettingsSavingEventHandler Melbenex.Configuration.IApplicationSettings.SettingsSaving { add => SettingsSaving += value; remove => SettingsSaving -= value; }

    void Melbenex.Configuration.IApplicationSettings.Reset() => Reset();
    void Melbenex.Configuration.IApplicationSettings.Reload() => Reload();

    System.Collections.Generic.IEnumerable<Configuration.SettingsPreferenceDescriptor> Configuration.IPreferences.Preferences { get {
      return new System.Collections.Generic.List<Configuration.SettingsPreferenceDescriptor> {
        new Configuration.Preference(this, nameof(EnableTelemetry), "Enable Telemetry", "Communication"),
      };
    } }
  }
}
