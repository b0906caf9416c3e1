namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	
	/// <remarks/>
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(AnonymousType=true)]
	public enum SubItemTypeFlagsCategory {
		
		/// <remarks/>
		m,
		
		/// <remarks/>
		o,
		
		/// <remarks/>
		c,
	}
}
