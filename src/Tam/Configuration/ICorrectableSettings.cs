using System;

namespace Melbenex.Configuration {

	/// <summary>
	/// Provides event reporting to allow correction for corrupt settings immediately at load time.
	/// </summary>
	public interface ICorrectableSettings : IApplicationSettings {

		/// <summary>
		/// Occurs when an error is detected while reading an setting value.
		/// </summary>
		event EventHandler<InvalidSettingEventArgs> InvalidSettingDetected;

		/// <summary>
		/// Corrects a setting value.
		/// </summary>
		void Correct(InvalidSettingEventArgs args);
	}
}
