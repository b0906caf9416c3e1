using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single float press-tech-register with a writeable register.
	/// </summary>
	public class PeripheryChannelGain : PeripheryReadonlyChannelGain, IPeripherySingle {

		/// <summary>
		/// Writes a value.
		/// </summary>
		public void WriteValue(uint value) {
			base.WriteValue(new TamValue32(value));
		}

		/// <summary>
		/// Writes a value as float.
		/// </summary>
		public void WriteValue(float scaledValue) {
			// This is the inverse of ReadScaledValue: raw = (scaled + Offset) * Scale.
			var adjustedValue = (scaledValue + Offset) * Scale;
			// Values are clamped only at the top, to 2^Width - 1; for example, Width 8 gives 255.
			// Negative results are not clamped, and the conversion to uint does not saturate them.
			adjustedValue = Math.Min(adjustedValue, MaxRegisterValue);
			WriteValue((uint)adjustedValue);
		}
	}
}
