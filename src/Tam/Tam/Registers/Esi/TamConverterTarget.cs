namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	
	/// <remarks/>
	[Serializable()]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[XmlType(AnonymousType=true)]
	public enum TamConverterTarget {
		
		/// <remarks/>
		self,
		
		/// <remarks/>
		element,
	}
}
