namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyEncoderAnalogConfiguration</c>. Configuration of analog signals for master encoder interface.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderAnalogConfiguration : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyEncoderAnalogConfiguration from the device.
		/// </summary>
		public EncoderAnalogConfiguration ReadValue() {
			return new EncoderAnalogConfiguration(RawReadUInt32());
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryEncoderAnalogConfiguration</c>. Configuration of analog signals for master encoder interface.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryEncoderAnalogConfiguration : PeripheryReadonlyEncoderAnalogConfiguration {
		/// <summary>
		/// Writes the value of PeripheryEncoderAnalogConfiguration to the device.
		/// </summary>
		public void WriteValue(EncoderAnalogConfiguration value) {
			RawWriteUInt32(value);
		}
	}
}
