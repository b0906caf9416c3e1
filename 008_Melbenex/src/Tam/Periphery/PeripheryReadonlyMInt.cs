namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single read-only microstepping resolution M register with read-only access.
	/// </summary>
	public class PeripheryReadonlyMInt : PeripheryRegister, IPeripheryReadonlyInt, IPeripheryReadonlySingle {
		/// <summary>
		/// Gets the width of the float in bits.
		/// </summary>
		public byte Width { get; }

		/// <summary>
		/// Reads the value.
		/// </summary>
		public new int ReadValue() {
			return base.ReadValue().ToInt32();
		}

		/// <summary>
		/// Reads the scaled value.
		/// </summary>
		public float ReadScaledValue() {
			// This is the inverse of the scaled write. The int is cast to float before the
			// division, so the fraction is kept.
			return (float)ReadValue() / Scale - Offset;
		}
	}
}
