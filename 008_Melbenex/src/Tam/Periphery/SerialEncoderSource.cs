namespace Melbenex.Tam.Periphery {
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// Specifies the interface type of the SSI encoder.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum SerialEncoderSource {
		/// <summary>
		/// SSI or SinCosEnc encoder.
		/// </summary>
		SerialEncoder = 0,
		
		/// <summary>
		/// SSI pulse and direction encoder interface.
		/// </summary>
		PulseTrain = 1,
	}
}
