using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Typed access to a writeable boolean periphery register.
	/// </summary>
	public sealed class PeripheryBool : PeripheryReadonlyBool {
		/// <summary>
		/// Writes a value to the register.
		/// </summary>
		public void WriteValue(bool value) {
			// The bool is converted through the TamValue32 constructor. The encoding of true is
			// defined by TamValue32.
			base.WriteValue(new TamValue32(value));
		}
	}
}
