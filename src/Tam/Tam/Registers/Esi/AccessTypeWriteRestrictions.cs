namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	
	/// <remarks/>
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(AnonymousType=true)]
	public enum AccessTypeWriteRestrictions {
		
		/// <remarks/>
		PreOp,
		
		/// <remarks/>
		PreOP,
		
		/// <remarks/>
		PreOP_SafeOP,
		
		/// <remarks/>
		PreOP_OP,
		
		/// <remarks/>
		SafeOP,
		
		/// <remarks/>
		SafeOP_OP,
		
		/// <remarks/>
		OP,
	}
}
