#pragma warning disable 1591

namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Xml;
	using System.Xml.Serialization;

	// 
	// Dieser Quellcode wurde automatisch generiert von xsd, Version=4.0.30319.33440.
	// 


	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public partial class SubItemTypeXml {
	    
	    private System.Xml.XmlElement[] anyField;
	    
	    /// <remarks/>
	    [XmlAnyElementAttribute()]
	    public System.Xml.XmlElement[] Any {
	        get {
	            return this.anyField;
	        }
	        set {
	            this.anyField = value;
	        }
	    }
	}
}

#pragma warning restore 1591
