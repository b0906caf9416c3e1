using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single float press-tech-register with a writeable register.
	/// </summary>
	public class PeripheryFloat : PeripheryReadonlyFloat, IPeripherySingle {

		/// <summary>
		/// Writes a value as float.
		/// </summary>
		public void WriteValue(float scaledValue) {
			// The scaled value is stored as a float bit pattern and is not truncated to an
			// integer.
			base.WriteValue(new TamValue32((scaledValue + Offset) * Scale));
		}
	}
}
