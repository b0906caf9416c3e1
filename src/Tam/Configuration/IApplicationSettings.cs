using System.ComponentModel;
using System.Configuration;
using Melbenex.Diagnostics;

namespace Melbenex.Configuration {
	/// <summary>
	/// Represents the common properties and methods of settings
	/// of a .NET application.
	/// </summary>
	public interface IApplicationSettings {

		/// <summary>
		/// Occurs after the value of a settings property is changed.
		/// </summary>
		event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Indicates that application settings are about to be saved.
		/// </summary>
		event SettingsSavingEventHandler SettingsSaving;

		/// <summary>
		/// Gets a settings property group that contains the application
		/// settings properties for the current class.
		/// </summary>
		SettingsPropertyCollection Properties {
			// The property definitions of this settings class, keyed by property name.
			get;
		}

		/// <summary>
		/// Gets a collection of values representing the current group
		/// of application settings properties.
		/// </summary>
		SettingsPropertyValueCollection PropertyValues {
			// The values loaded for those properties; an entry is filled when its property is
			// first read.
			get;
		}

		/// <summary>
		/// Gets the value of the specified settings property.
		/// </summary>
		/// <param name="propertyName">
		/// The name of the settings property to access.
		/// </param>
		object this[string propertyName] {
			// Reads and writes a setting by name rather than through its typed property.
			get;
			set;
		}

		/// <summary>
		/// Stores the current values of the application settings to the
		/// currently configured store provider.
		/// </summary>
		void Save();

		/// <summary>
		/// Restores the current application settings to their assembly
		/// defined default values.
		/// </summary>
		/// <remarks>
		/// Settings that are still set by attributes (for example a
		/// ConfigurationSettingsProvider attribute defining a config
		/// file setting provider) are only restored to their default
		/// assembly values.
		/// </remarks>
		void Reset();

		/// <summary>
		/// Updates to the latest application settings by loading the
		/// most recent saved version by using the assigned
		/// <see cref="SettingsProvider"/>. The user level settings can be
		/// roamed between machines if usage of the roaming profile is
		/// available and enabled on your system.
		/// </summary>
		void Upgrade();

		/// <summary>
		/// Re-synchronizes the current object's setting property values
		/// with those found in persistent storage.
		/// </summary>
		void Reload();
	}
}
