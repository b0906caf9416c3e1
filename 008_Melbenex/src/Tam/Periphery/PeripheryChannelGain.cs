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
			// Values are clamped at the top, to 2^Width - 1; for example, Width 8 gives 255.
			// Negative results are clamped to zero before the conversion to uint.
			adjustedValue = Math.Min(adjustedValue, MaxRegisterValue);
			adjustedValue = Math.Max(adjustedValue, 0);
			WriteValue((uint)adjustedValue);
		}
	}
}
