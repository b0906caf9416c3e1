using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System;
using System.Collections.Generic;
using Melbenex.Configuration;
using System.Threading;

namespace Melbenex.TriaLink.Adapter.Usb.Properties {

  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
  [SettingsGroupName("Melbenex.TriaLink.Adapter.Usb")]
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
    [SettingsDescription("The maximum duration to wait for a response from a Tria-Link device connected by USB. Values below 100 ms are ignored. You must restart the application for the changes to take effect.")]
    [DebuggerNonUserCode]
    [DefaultSettingValue("00:00:00.5000000")]
    public TimeSpan DefaultUsbResponseTimeout {
      get {
        return (TimeSpan)this[nameof(DefaultUsbResponseTimeout)];
      }
      set {
        this[nameof(DefaultUsbResponseTimeout)] = value;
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
          preferences.Add(new Preference(this, nameof(DefaultUsbResponseTimeout), "USB response timeout", "Communication (advanced)"));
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
