namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Area in device that can only be read.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	internal class PeripheryReadonlyStoDiagnosis : PeripheryUInt {

		/// <summary>
		/// Initializes an instance of type <see cref="PeripheryReadonlyStoDiagnosis"/>.
		/// </summary>
		/// <param name="device">The <see cref="PeripheryDevice"/> this <see cref="PeripheryAccess"/> belongs to.</param>
		/// <param name="name">Identifier.</param>
		/// <param name="description">Comment.</param>
		/// <param name="access">Method of accessing.</param>
		/// <param name="address">Register address.</param>
		internal PeripheryReadonlyStoDiagnosis(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32 /* bits */) {
		}

		/// <summary>
		/// Reads value from the device.
		/// </summary>
		/// <returns>The read value.</returns>
		public StoDiagnosis ReadValue() {
			return (StoDiagnosis)base.ReadValue();
		}
	}
}
