using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single read-only unsigned integer register.
	/// </summary>
	public class PeripheryReadonlyUInt : PeripheryRegister, IPeripheryReadonlySingle {
		/// <summary>
		/// Gets the width of the unsigned integer in bits.
		/// </summary>
		public byte Width { get; }

		/// <summary>
		/// Reads the value (one-to-one, no scaling).
		/// </summary>
		public new uint ReadValue() {
			// The raw 32-bit value is returned; the Width field is not masked out.
			var value = base.ReadValue();
			return value.ToUint32();
		}

		/// <summary>
		/// Reads the scaled value.
		/// </summary>
		public float ReadScaledValue() {
			// The uint is promoted to float before Offset is subtracted, so the difference cannot
			// wrap around as unsigned.
			return ReadValue() / Scale - Offset;
		}
	}
}
