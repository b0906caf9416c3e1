/*
 * Adds to the settings class the list of preferences shown to users, plus explicit interface
 * members that forward to the base settings class. The list always holds the boot mode and
 * simulation entries.
 */
using System.Collections.Generic;
using System.Configuration;
using Melbenex.Configuration;

namespace Melbenex.Tam.UI.Explorer.Properties {
    internal sealed partial class Settings : IPreferences {

        IEnumerable<SettingsPreferenceDescriptor> IPreferences.Preferences {
            get {
                var preferences = new List<SettingsPreferenceDescriptor>() {
                    new Preference(this, nameof(BootMode), "Boot mode", "Startup"),
                    new Preference(this, nameof(IsSimulated), "Enable", "Simulation"),
                };
                // The flag is checked each time the list is read, so the EoT entry appears or
                // disappears on the next request.
                if (Preference.ShowAdvancedContent) {
                    preferences.Add(new Preference(this, nameof(DisableEot), "Disable EoT", "Communication (advanced)"));
                }
                return preferences;
            }
        }

        event SettingsSavingEventHandler IApplicationSettings.SettingsSaving {
            add => SettingsSaving += value;
            remove => SettingsSaving -= value;
        }

        void IApplicationSettings.Reset() => Reset();

        void IApplicationSettings.Reload() => Reload();

    }

}
