namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Typed access to a read-only boolean periphery register.
	/// </summary>
	public class PeripheryReadonlyBool : PeripheryRegister {
		/// <summary>
		/// Reads the value from the register.
		/// </summary>
		public new bool ReadValue() {
			// The boolean is decoded by TamValue32.ToBoolean.
			return base.ReadValue().ToBoolean();
		}
	}
}
