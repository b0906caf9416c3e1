using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single float press-tech-register with a writeable register.
	/// </summary>
	public class PeripherySInt : PeripheryReadonlySInt, IPeripheryInt, IPeripherySingle {
		/// <summary>
		/// Writes a value.
		/// </summary>
		public void WriteValue(int value) {
			// The signed value is written into the 32-bit register unchanged.
			base.WriteValue(new TamValue32(value));
		}

		/// <summary>
		/// Writes a value as float.
		/// </summary>
		public void WriteValue(float scaledValue) {
			// The cast to int truncates toward zero. If the float value is out of range for int,
			// the result is unspecified.
			WriteValue((int)((scaledValue + Offset) * Scale));
		}
	}
}
