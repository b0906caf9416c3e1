namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	
	/// <remarks/>
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(AnonymousType=true)]
	public enum ObjectTypeFlagsSafetyMapping {
		
		/// <remarks/>
		si,
		
		/// <remarks/>
		SI,
		
		/// <remarks/>
		so,
		
		/// <remarks/>
		SO,
		
		/// <remarks/>
		sio,
		
		/// <remarks/>
		SIO,
		
		/// <remarks/>
		sp,
		
		/// <remarks/>
		SP,
	}
}
