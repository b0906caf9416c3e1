using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single float press-tech-register with a writeable register.
	/// </summary>
	public class PeripheryUInt : PeripheryReadonlyUInt, IPeripherySingle {
		/// <summary>
		/// Writes a value.
		/// </summary>
		public void WriteValue(uint value) {
			// The value is written without a width check.
			base.WriteValue(new TamValue32(value));
		}

		/// <summary>
		/// Writes a value as float.
		/// </summary>
		public void WriteValue(float scaledValue) {
			// The cast truncates the fraction. Negative or out-of-range results of the cast are
			// unspecified.
			WriteValue((uint)((scaledValue + Offset) * Scale));
		}
	}
}
