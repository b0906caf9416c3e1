namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyEncoderSourceFull</c>. Definition of possible encoder int inputs.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderSourceFull : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyEncoderSourceFull from the device.
		/// </summary>
		public EncoderSourceFull ReadValue() {
			return (EncoderSourceFull)RawReadUInt32();
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryEncoderSourceFull</c>. Definition of possible encoder int inputs.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryEncoderSourceFull : PeripheryReadonlyEncoderSourceFull {
		/// <summary>
		/// Writes the value of PeripheryEncoderSourceFull to the device.
		/// </summary>
		public void WriteValue(EncoderSourceFull value) {
			RawWriteUInt32((uint)value);
		}
	}
}
