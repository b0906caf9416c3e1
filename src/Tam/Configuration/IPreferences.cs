using System.Collections.Generic;

namespace Melbenex.Configuration {
	/// <summary>
	/// Represents settings with preferences.
	/// </summary>
	public interface IPreferences : IApplicationSettings {
		/// <summary>
		/// Gets the preferences of these settings.
		/// </summary>
		IEnumerable<SettingsPreferenceDescriptor> Preferences { get; }
	}
}
