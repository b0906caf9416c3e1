namespace Melbenex.Tam.Registers.Esi {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Linq;
	using System.Xml;
	using System.Xml.Serialization;

	// 
	// Dieser Quellcode wurde automatisch generiert von xsd, Version=4.6.1055.0.
	// 


	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute(Namespace="", IsNullable=false)]
	[EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public partial class Tam {
	    
	    private TamAncestry[] ancestryField;
	    
	    private TamCommitSwitch[] commitSwitchField;
	    
	    private TamMappedBaseType mappedBaseTypeField;
	    
	    private TamConverter[] converterField;
	    
	    [XmlAttributeAttribute(AttributeName="noNamespaceSchemaLocation", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
	    public string Schema = "MelbenexTamEsi.xsd";
	    
	    private TamEditorBrowsable editorBrowsableField;
	    
	    private bool isFastField;
	    
	    private uint startIndexField;
	    
	    private bool startIndexFieldSpecified;
	    
	    private string axesTagField;
	    
	    private bool preserveCasingField;
	    
	    public Tam() {
	        this.editorBrowsableField = TamEditorBrowsable.Always;
	        this.isFastField = false;
	        this.preserveCasingField = false;
	    }
	    
	    /// <remarks/>
	    [XmlElementAttribute("Ancestry")]
	    public TamAncestry[] Ancestry {
	        get {
	            return this.ancestryField;
	        }
	        set {
	            this.ancestryField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlElementAttribute("CommitSwitch")]
	    public TamCommitSwitch[] CommitSwitch {
	        get {
	            return this.commitSwitchField;
	        }
	        set {
	            this.commitSwitchField = value;
	        }
	    }
	    
	    /// <remarks/>
	    public TamMappedBaseType MappedBaseType {
	        get {
	            return this.mappedBaseTypeField;
	        }
	        set {
	            this.mappedBaseTypeField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlElementAttribute("Converter")]
	    public TamConverter[] Converter {
	        get {
	            return this.converterField;
	        }
	        set {
	            this.converterField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlAttributeAttribute()]
	    [DefaultValueAttribute(TamEditorBrowsable.Always)]
	    public TamEditorBrowsable editorBrowsable {
	        get {
	            return this.editorBrowsableField;
	        }
	        set {
	            this.editorBrowsableField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlAttributeAttribute()]
	    [DefaultValueAttribute(false)]
	    public bool isFast {
	        get {
	            return this.isFastField;
	        }
	        set {
	            this.isFastField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlAttributeAttribute()]
	    public uint startIndex {
	        get {
	            return this.startIndexField;
	        }
	        set {
	            this.startIndexField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlIgnoreAttribute()]
	    public bool startIndexSpecified {
	        get {
	            return this.startIndexFieldSpecified;
	        }
	        set {
	            this.startIndexFieldSpecified = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlAttributeAttribute()]
	    public string axesTag {
	        get {
	            return this.axesTagField;
	        }
	        set {
	            this.axesTagField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlAttributeAttribute()]
	    [DefaultValueAttribute(false)]
	    public bool preserveCasing {
	        get {
	            return this.preserveCasingField;
	        }
	        set {
	            this.preserveCasingField = value;
	        }
	    }
	}

	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public partial class TamCommitSwitch {
	    
	    private string indexField;
	    
	    /// <remarks/>
	    [XmlAttributeAttribute()]
	    public string index {
	        get {
	            return this.indexField;
	        }
	        set {
	            this.indexField = value;
	        }
	    }
	}

	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public partial class TamMappedBaseType {
	    
	    private string nameField;
	    
	    /// <remarks/>
	    [XmlAttributeAttribute()]
	    public string name {
	        get {
	            return this.nameField;
	        }
	        set {
	            this.nameField = value;
	        }
	    }
	}

	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public partial class TamAncestry {
	    
	    private TamAncestryUsage usageField;
	    
	    private string valueField;
	    
	    public TamAncestry() {
	        this.usageField = TamAncestryUsage.@default;
	    }
	    
	    /// <remarks/>
	    [XmlAttributeAttribute()]
	    [DefaultValueAttribute(TamAncestryUsage.@default)]
	    public TamAncestryUsage usage {
	        get {
	            return this.usageField;
	        }
	        set {
	            this.usageField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlTextAttribute()]
	    public string Value {
	        get {
	            return this.valueField;
	        }
	        set {
	            this.valueField = value;
	        }
	    }
	}


    partial class Tam
    {
        internal static readonly XmlSerializerNamespaces XsiOnlyNamespaces =
            new XmlSerializerNamespaces(new XmlQualifiedName[] { new XmlQualifiedName("xsi", "http://www.w3.org/2001/XMLSchema-instance") });

        private static readonly XmlSerializer tamSerializer = new XmlSerializer(typeof(Tam));

        private XmlElement CreateXml() {
            var document = new XmlDocument();
            var navigator = document.CreateNavigator();
            using (var writer = navigator.AppendChild()) {
                writer.WriteStartDocument();
                tamSerializer.Serialize(writer, this, XsiOnlyNamespaces);
                writer.WriteEndDocument();
            }

            var node = document.DocumentElement;
            node.Attributes.RemoveNamedItem("xmlns:xsi");
            return node;
        }

        internal static Tam CreateFrom(ObjectType @object) {
            var xml = @object.Xml;
            var element = xml?.Any?.FirstOrDefault(node => node.LocalName == "Tam");
            if (element == null)
                return new Tam();
            using (var reader = new XmlNodeReader(element)) {
                return (Tam)tamSerializer.Deserialize(reader);
            }
        }

        internal void ApplyTo(ObjectType @object) {
            if (@object.Xml == null)
                @object.Xml = new ObjectTypeXml();
            @object.Xml.Any = (@object.Xml.Any ?? new XmlElement[0]).Where(node => node.LocalName != "Tam").Concat(new[] { CreateXml() }).ToArray();
        }

        internal void ApplyTo(SubItemType subItemType) {
            if (subItemType.Xml == null)
                subItemType.Xml = new SubItemTypeXml();
            subItemType.Xml.Any = (subItemType.Xml.Any ?? new XmlElement[0]).Where(node => node.LocalName != "Tam").Concat(new[] { CreateXml() }).ToArray();
        }
    }
}
