namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyEncoderADMuxTypes</c>. Represents the
	/// type of a A/D signal source to be connected to the confiugired A/D converter.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderADMuxTypes : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyEncoderADMuxTypes from the device.
		/// </summary>
		public EncoderADMuxTypes ReadValue() {
			return (EncoderADMuxTypes)RawReadUInt32();
		}
	}
}
