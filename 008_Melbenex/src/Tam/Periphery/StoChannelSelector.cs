namespace Melbenex.Tam.Periphery {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>Selection of STO channel.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Flags()]
	[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedStoChannelSelector")]
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum StoChannelSelector {
		/// <summary>StoChannel off</summary>
		None = 0,
		
		/// <summary>StoChannel 1 on</summary>
		StoChannel1 = 1,
		
		/// <summary>StoChannel 2 on</summary>
		StoChannel2 = 2,
	}
}
