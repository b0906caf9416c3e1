/*
 * Carries a setting's value and an optional exception to handlers of an invalid-setting event; a
 * handler can set Handled to mark the problem as dealt with.
 */
namespace Melbenex.Configuration {
	using System;
	using System.ComponentModel;
	using System.Configuration;

	public class InvalidSettingEventArgs : HandledEventArgs {
		private readonly SettingsPropertyValue value;
		private readonly Exception error;

		public InvalidSettingEventArgs(SettingsPropertyValue value, Exception error) {
			// The value is required, but error is stored unchecked and may be null.
			if (value == null) {
				throw new ArgumentNullException(nameof(value));
			}
			this.value = value;
			this.error = error;
		}

		public SettingsPropertyValue Value => value;

		public Exception Error => error;
	}
}
