namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Xml.Serialization;

	/// <summary>
	/// Vendor specific XML below a data type, kept as it was read.
	/// </summary>
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public partial class DataTypeTypeXml {

		private System.Xml.XmlElement[] anyField;

		/// <remarks/>
		[XmlAnyElement()]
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
