/*
 * Builds the display text and signal level for one axis from a listener's current device and axis
 * states and errors, and maps that signal to a color. A device error takes precedence over an axis
 * error, which takes precedence over the axis state. FormatEnum prefers a converter's text and
 * falls back to the plain enum name.
 */
using System;
using System.Drawing;

using Melbenex.Tam.Requests;
using Melbenex.UI;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// A formatted description of device state.
	/// </summary>
	internal struct AxisStateDescription {
		public AxisStateDescription(DeviceStateListener listener, int axisIndex) {
			if (listener == null) throw new ArgumentNullException(nameof(listener));
			var states = listener.States;
			var errors = listener.Errors;
			var state = states.DeviceState;
			// A default value means no device error; otherwise the axis is ignored and the device
			// error is shown as Caution.
			if (errors.DeviceError == default) {
				var axisError = errors.GetAxisError(axisIndex);
				// An axis error with no device error is shown with a Warning signal.
				if (axisError == default) {
					var axisState = states.GetAxisState(axisIndex);
					switch (axisState) {
					// While the axis is initializing, the text shows the device state instead of
					// the axis state: StartUp uses the plain enum name, and other states go
					// through the state converter.
					case Melbenex.TriaLink.AxisState.Initializing:
						switch (state) {
						case Melbenex.TriaLink.DeviceState.StartUp:
							Text = FormattingHelper.EnumToString(state);
							Signal = Signal.Inactive;
							break;
						default:
							Text = FormatEnum(state, listener.StateConverter);
							Signal = Signal.Active;
							break;
						}
						Signal = Signal.Inactive;
						break;
					case Melbenex.TriaLink.AxisState.Inactive:
						Text = FormattingHelper.EnumToString(axisState);
						Signal = Signal.Inactive;
						break;
					case Melbenex.TriaLink.AxisState.Decelerating:
						Text = FormattingHelper.EnumToString(axisState);
						Signal = Signal.Warning;
						break;
					default:
						Text = FormattingHelper.EnumToString(axisState);
						Signal = Signal.Active;
						break;
					}
				} else {
					Text = FormattingHelper.EnumToString(axisError);
					Signal = Signal.Warning;
				}
			} else {
				Text = FormatEnum(errors.DeviceError, listener.ErrorConverter);
				Signal = Signal.Caution;
			}
		}

		internal Signal Signal { get; }

		public string Text { get; }
		public static readonly Color RegularColor = SystemColors.ControlText;
		public static readonly Color WarningColor = Color.DarkOrange;
		public static readonly Color ErrorColor = Color.Crimson;

		/// <summary>
		/// Caution maps to ErrorColor, Warning to WarningColor, and every other signal to
		/// RegularColor.
		/// </summary>
		public Color Color { get {
			switch (Signal) {
			case Signal.Warning:
				return WarningColor;
			case Signal.Caution:
				return ErrorColor;
			default:
				return RegularColor;
			}
		} }

		/// <summary>
		/// When converter is null, text stays null and the enum name is used instead.
		/// </summary>
		static string FormatEnum<TEnum>(TEnum value, Registers.ExtendedEnumRegisterValueConverter<TEnum> converter) where TEnum : struct, Enum {
			var text = converter?.GetValue(value).ToString();
			if (text is null) {
				text = FormattingHelper.EnumToString(value);
			}
			return text;
		}
	}
}
