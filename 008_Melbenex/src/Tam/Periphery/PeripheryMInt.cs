using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single float press-tech-register with a writeable register.
	/// </summary>
	public class PeripheryMInt : PeripheryReadonlyMInt, IPeripheryInt, IPeripherySingle {
		/// <summary>
		/// Writes a value.
		/// </summary>
		public void WriteValue(int value) {
			base.WriteValue(new TamValue32(value));
		}

		/// <summary>
		/// Writes a value as float.
		/// </summary>
		public void WriteValue(float scaledValue) {
			// The cast to int truncates toward zero, so 2.9 becomes 2.
			WriteValue((int)((scaledValue + Offset) * Scale));
		}
	}
}
