namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyEncoderADConfigurationTypes</c>. Represents the
	/// configuration of the A/D converter of the master encoder interface.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderADConfigurationTypes : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyEncoderADConfigurationTypes from the device.
		/// </summary>
		public EncoderADConfigurationTypes ReadValue() {
			return (EncoderADConfigurationTypes)RawReadUInt32();
		}
	}
}
