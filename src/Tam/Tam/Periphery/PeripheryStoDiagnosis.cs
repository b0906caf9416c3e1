namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Area in device that can be read or written.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	internal class PeripheryStoDiagnosis : PeripheryReadonlyStoDiagnosis {

		/// <summary>
		/// Initializes an instance of type <see cref="PeripheryStoDiagnosis"/>.
		/// </summary>
		/// <param name="device">The <see cref="PeripheryDevice"/> this <see cref="PeripheryAccess"/> belongs to.</param>
		/// <param name="name">Identifier.</param>
		/// <param name="description">Comment.</param>
		/// <param name="access">Method of accessing.</param>
		/// <param name="address">Register address.</param>
		internal PeripheryStoDiagnosis(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		/// <summary>
		/// Writes value to the device.
		/// </summary>
		/// <param name="value">Value to be written.</param>
		public void WriteValue(StoDiagnosis value) {
			base.WriteValue((uint)value);
		}
	}
}
