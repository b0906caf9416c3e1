namespace Melbenex.Tam.Modules.Properties {
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
  [global::System.Configuration.SettingsGroupName("Melbenex.Tam.Modules")]
  internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase, global::Melbenex.Configuration.IPreferences, global::Melbenex.Configuration.IApplicationSettings {

    static int _initialized;

    public static Settings Default {
      get {
        return defaultInstance;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
    [global::System.Configuration.SettingsDescriptionAttribute("The number of periods of the test signal to show in the oscilloscopes during measure" +
        "ment.")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("5")]
    public float BodeSignalViewPeriods {
      get {
        return ((float)(this["BodeSignalViewPeriods"]));
      }
      set {
        this["BodeSignalViewPeriods"] = value;
      }
    }
    
    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
    [global::System.Configuration.SettingsDescriptionAttribute("The desirable minimal number of acquired signal periods.")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("10")]
    public int BodeInputSignalPeriods {
      get {
        return ((int)(this["BodeInputSignalPeriods"]));
      }
      set {
        this["BodeInputSignalPeriods"] = value;
      }
    }
    
    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Melbenex.Configuration.WorkspaceSettingsProvider))]
    [global::System.Configuration.SettingsDescriptionAttribute("Defines the sampling time used when doing a Bode measurement. The speed is silentl" +
        "y reduced in case a device doesn\'t support it.")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("Fast")]
    public global::Melbenex.TriaLink.Subscriptions.SubscriptionSpeed BodeSpeed {
      get {
        return ((global::Melbenex.TriaLink.Subscriptions.SubscriptionSpeed)(this["BodeSpeed"]));
      }
      set {
        this["BodeSpeed"] = value;
      }
    }
    
    #region Static Accessors

    public static Settings Instance {
      get {
        if (System.Threading.Interlocked.Exchange(ref _initialized, 1) == 0) {
          global::Melbenex.Configuration.UserSettings.RegisterForAdditionalServices(defaultInstance);
        }
        return defaultInstance;
      }
    }

    #endregion

    private Settings() {
    }
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
    event System.Configuration.SettingsSavingEventHandler Melbenex.Configuration.IApplicationSettings.SettingsSaving {
			add {
				SettingsSaving += value;
			}
			remove {
				SettingsSaving -= value;
			}
		}

		void Melbenex.Configuration.IApplicationSettings.Reset() {
			Reset();
		}

		void Melbenex.Configuration.IApplicationSettings.Reload() {
			Reload();
		}

    System.Collections.Generic.IEnumerable<global::Melbenex.Configuration.SettingsPreferenceDescriptor> Melbenex.Configuration.IPreferences.Preferences {
			get {
        var preferences = new System.Collections.Generic.List<global::Melbenex.Configuration.SettingsPreferenceDescriptor>() {
          new global::Melbenex.Configuration.Preference(this, "BodeSpeed", "Sampling time", "Bode")
        };
        if (global::Melbenex.Configuration.Preference.ShowAdvancedContent) {
          preferences.Add(new global::Melbenex.Configuration.Preference(this, "BodeInputSignalPeriods", "Minimal acquired periods (advanced)", "Bode"));
          preferences.Add(new global::Melbenex.Configuration.Preference(this, "BodeSignalViewPeriods", "Signal periods to show (advanced)", "Bode"));
        }
        return preferences;
			}
    }
  }
}
