namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyExternalEncoderIO</c>. Defined the possible
	/// runtime IO directions of an external encoder interface.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyExternalEncoderIO : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyExternalEncoderIO from the device.
		/// </summary>
		public ExternalEncoderIO ReadValue() {
			return (ExternalEncoderIO)RawReadUInt32();
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryExternalEncoderIO</c>. Defined the possible
	/// runtime IO directions of an external encoder interface.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryExternalEncoderIO : PeripheryReadonlyExternalEncoderIO {
		/// <summary>
		/// Writes the value of PeripheryExternalEncoderIO to the device.
		/// </summary>
		public void WriteValue(ExternalEncoderIO value) {
			RawWriteUInt32((uint)value);
		}
	}
}
