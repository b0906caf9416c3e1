using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Diagnostics;

namespace Melbenex.Configuration.UI {
	/// <summary>
	/// Reports invalid preferences while the application runs: the preferences of the loaded
	/// assemblies are loaded on construction, and each invalid value found later is logged before
	/// its default is restored.
	/// </summary>
	/// <remarks>
	/// Construction loads the preferences, so it throws a <see cref="System.Configuration.ConfigurationException"/>
	/// (possibly wrapped into a <see cref="System.Reflection.TargetInvocationException"/>) on a corrupted
	/// preferences file that could not be deleted.
	/// </remarks>
	internal sealed class InvalidPreferenceHandler : IDisposable {
		readonly List<ICorrectableSettings> _settings;

		/// <summary>
		/// Loads the preferences of the assemblies loaded so far and listens to their invalid values.
		/// </summary>
		public InvalidPreferenceHandler() {
			_settings = PreferencesAttribute.SearchPreferences(AppDomain.CurrentDomain.GetAssemblies()).OfType<ICorrectableSettings>().ToList();
			foreach (var settings in _settings) {
				settings.InvalidSettingDetected += OnInvalidSettingDetected;
			}
		}

		static void OnInvalidSettingDetected(object sender, InvalidSettingEventArgs e) {
			Log.Warn("The preference {0} has an invalid value and is reset to its default. {1}", e.Value.Name, e.Error?.FullMessage());
		}

		/// <summary>
		/// Stops listening to invalid values.
		/// </summary>
		public void Dispose() {
			foreach (var settings in _settings) {
				settings.InvalidSettingDetected -= OnInvalidSettingDetected;
			}
		}
	}
}
