namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Xml;
	using System.Xml.Serialization;

	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public partial class SubItemTypeFlagsAccess : AccessType {
	}
}
