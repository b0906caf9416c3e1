using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single read-only float press-tech-register with read-only access.
	/// </summary>
	public class PeripheryReadonlyFloat : PeripheryRegister, IPeripheryReadonlyFloat {
		/// <summary>
		/// Gets the width of the float in bits.
		/// </summary>
		public byte Width { get; }

		/// <summary>
		/// Reads the scaled value.
		/// </summary>
		public float ReadScaledValue() {
			// Reads the raw float and converts it as raw / Scale - Offset. If Scale is zero, the
			// result is infinity or NaN.
			return ReadValue() / Scale - Offset;
		}

		/// <summary>
		/// Reads the value (one-to-one, no scaling).
		/// </summary>
		public new float ReadValue() {
			return base.ReadValue().ToSingle();
		}
	}
}
