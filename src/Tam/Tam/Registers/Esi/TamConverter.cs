namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Xml.Serialization;

	/// <summary>
	/// A value converter named in the TAM part of an ESI object: the converter type and whether it
	/// applies to the object itself or to each of its elements.
	/// </summary>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public partial class TamConverter {

		private string typeField;

		private TamConverterTarget targetField;

		/// <summary>Initializes a converter that applies to the object itself.</summary>
		public TamConverter() {
			this.targetField = TamConverterTarget.self;
		}

		/// <remarks/>
		[XmlAttribute()]
		public string type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}

		/// <remarks/>
		[XmlAttribute()]
		[DefaultValue(TamConverterTarget.self)]
		public TamConverterTarget target {
			get {
				return this.targetField;
			}
			set {
				this.targetField = value;
			}
		}
	}

	partial class Tam {
		/// <summary>
		/// Gets the visibility of the object for the register tree: the name of the
		/// <see cref="TamEditorBrowsable"/> value.
		/// </summary>
		[XmlIgnore]
		public string Visibility => editorBrowsable.ToString();

		private string deprecationField;

		/// <summary>
		/// Gets or sets the deprecation note of the object, or null when it is not deprecated.
		/// </summary>
		[XmlAttribute("deprecation")]
		public string Deprecation {
			get {
				return this.deprecationField;
			}
			set {
				this.deprecationField = value;
			}
		}
	}
}
