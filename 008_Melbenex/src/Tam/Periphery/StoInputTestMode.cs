namespace Melbenex.Tam.Periphery {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>Selection of STO test mode.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Flags()]
	[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedStoInputTestMode")]
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum StoInputTestMode {
		/// <summary>Enable internal test.</summary>
		Internal = 0x01,
		
		/// <summary>Enable external test.</summary>
		External = 0x02,
	}
}
