namespace Melbenex.Tam.Periphery {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>Selection of the safe encoder test mode.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Flags()]
	[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedSafeEncoderTestMode")]
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum SafeEncoderTestMode {
		/// <summary>Encoder test off.</summary>
		EncTestModeOff = 0,
		
		/// <summary>Encoder test on.</summary>
		EncTestModeOn = 1,
		
		/// <summary>Encoder test at low speed.</summary>
		EncTestAtLowSpeed = 2,
	}
}
