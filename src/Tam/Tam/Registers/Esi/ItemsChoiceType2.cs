namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	
	/// <remarks/>
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(IncludeInSchema=false)]
	public enum ItemsChoiceType2 {
		
		/// <remarks/>
		DefaultData,
		
		/// <remarks/>
		DefaultString,
		
		/// <remarks/>
		DefaultValue,
		
		/// <remarks/>
		MaxValue,
		
		/// <remarks/>
		MinValue,
	}
}
