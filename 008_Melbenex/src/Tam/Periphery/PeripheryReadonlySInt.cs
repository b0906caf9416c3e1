namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single read-only signed integer register.
	/// </summary>
	public class PeripheryReadonlySInt : PeripheryRegister, IPeripheryReadonlyInt, IPeripheryReadonlySingle {
		/// <summary>
		/// Gets the width of the signed integer in bits.
		/// </summary>
		public byte Width { get; }

		/// <summary>
		/// Reads the value (one-to-one, no scaling).
		/// </summary>
		public new int ReadValue() {
			return base.ReadValue().ToInt32();
		}

		/// <summary>
		/// Reads the scaled value.
		/// </summary>
		public float ReadScaledValue() {
			// The division is done in float, which keeps the fractional part; an integer division
			// would truncate it.
			return (float)ReadValue() / Scale - Offset;
		}
	}
}
