using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System;
using System.Collections.Generic;
using Melbenex.Configuration;
using System.Threading;

namespace Melbenex.TriaLink.Adapter.Net.Properties {

  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
  [SettingsGroupName("Melbenex.TriaLink.Adapter.Net")]
  internal sealed class Settings: ApplicationSettingsBase, ICorrectableSettings, IApplicationSettings, IPreferences {

    private static int _initialized;

    static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

    private Settings() { }

    public static Settings Instance {
      get {
        if (Interlocked.Exchange(ref _initialized, 1) == 0)
          UserSettings.RegisterForAdditionalServices(defaultInstance);
        return defaultInstance;
      }
    }

    public static Settings Default {
      get {
        return defaultInstance;
      }
    }

    [UserScopedSetting]
    [SettingsProvider(typeof(WorkspaceSettingsProvider))]
    [SettingsDescription("The maximum duration to recognize a response  after a request was sent on a TCP connection. Values below half a second are ignored. You must restart the application for the changes to take effect.")]
    [DebuggerNonUserCode]
    [DefaultSettingValue("00:00:01.2000000")]
    public TimeSpan MaxTcpRoundTrip {
      get {
        return (TimeSpan)this[nameof(MaxTcpRoundTrip)];
      }
      set {
        this[nameof(MaxTcpRoundTrip)] = value;
      }
    }

    public void Correct(InvalidSettingEventArgs args) {
      InvalidSettingDetected?.Invoke(this, args);
    }

    public event EventHandler<InvalidSettingEventArgs> InvalidSettingDetected;

    IEnumerable<SettingsPreferenceDescriptor> IPreferences.Preferences {
      get {
        List<SettingsPreferenceDescriptor> preferences = new List<SettingsPreferenceDescriptor>();
        if (Preference.ShowAdvancedContent) {
          preferences.Add(new Preference(this, nameof(MaxTcpRoundTrip), "Maximum TCP round-trip time", "Communication (advanced)"));
        }
        return preferences;
      }
    }

    event SettingsSavingEventHandler IApplicationSettings.SettingsSaving {
      add {
        SettingsSaving += value;
      }
      remove {
        SettingsSaving -= value;
      }
    }

    void IApplicationSettings.Reset() {
      Reset();
    }

    void IApplicationSettings.Reload() {
      Reload();
    }
  }
}
