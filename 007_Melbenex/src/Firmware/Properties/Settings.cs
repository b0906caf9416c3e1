/*
 * Exposes the generated settings through the IPreferences and IApplicationSettings interfaces,
 * forwarding each member to the inherited settings machinery.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Melbenex.Configuration;

namespace Melbenex.Firmware.Properties {
    internal sealed partial class Settings : IPreferences, IApplicationSettings {
        /// <summary>Gets the settings instance.</summary>
        public static Settings Instance => Default;

        /// <summary>
        /// Each enumeration builds fresh descriptors, one per settings property, bound to this
        /// instance.
        /// </summary>
        IEnumerable<SettingsPreferenceDescriptor> IPreferences.Preferences =>
            Properties.Cast<SettingsProperty>().Select(property => new SettingsPreferenceDescriptor(this, property));

        /// <summary>
        /// Forwards subscriptions to the inherited SettingsSaving event.
        /// </summary>
        event SettingsSavingEventHandler IApplicationSettings.SettingsSaving {
            add => SettingsSaving += value;
            remove => SettingsSaving -= value;
        }

        void IApplicationSettings.Reset() => Reset();

        void IApplicationSettings.Reload() => Reload();
    }
}
