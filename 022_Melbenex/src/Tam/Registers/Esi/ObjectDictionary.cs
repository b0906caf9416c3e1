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
	public partial class SubItemTypeFlags {
	    
	    private SubItemTypeFlagsAccess accessField;
	    
	    private SubItemTypeFlagsCategory categoryField;
	    
	    private bool categoryFieldSpecified;
	    
	    private SubItemTypeFlagsPdoMapping pdoMappingField;
	    
	    private bool pdoMappingFieldSpecified;
	    
	    private SubItemTypeFlagsSafetyMapping safetyMappingField;
	    
	    private bool safetyMappingFieldSpecified;
	    
	    private string attributeField;
	    
	    private int backupField;
	    
	    private bool backupFieldSpecified;
	    
	    private int settingField;
	    
	    private bool settingFieldSpecified;
	    
	    /// <remarks/>
	    public SubItemTypeFlagsAccess Access {
	        get {
	            return this.accessField;
	        }
	        set {
	            this.accessField = value;
	        }
	    }
	    
	    /// <remarks/>
	    public SubItemTypeFlagsCategory Category {
	        get {
	            return this.categoryField;
	        }
	        set {
	            this.categoryField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlIgnoreAttribute()]
	    public bool CategorySpecified {
	        get {
	            return this.categoryFieldSpecified;
	        }
	        set {
	            this.categoryFieldSpecified = value;
	        }
	    }
	    
	    /// <remarks/>
	    public SubItemTypeFlagsPdoMapping PdoMapping {
	        get {
	            return this.pdoMappingField;
	        }
	        set {
	            this.pdoMappingField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlIgnoreAttribute()]
	    public bool PdoMappingSpecified {
	        get {
	            return this.pdoMappingFieldSpecified;
	        }
	        set {
	            this.pdoMappingFieldSpecified = value;
	        }
	    }
	    
	    /// <remarks/>
	    public SubItemTypeFlagsSafetyMapping SafetyMapping {
	        get {
	            return this.safetyMappingField;
	        }
	        set {
	            this.safetyMappingField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlIgnoreAttribute()]
	    public bool SafetyMappingSpecified {
	        get {
	            return this.safetyMappingFieldSpecified;
	        }
	        set {
	            this.safetyMappingFieldSpecified = value;
	        }
	    }
	    
	    /// <remarks/>
	    public string Attribute {
	        get {
	            return this.attributeField;
	        }
	        set {
	            this.attributeField = value;
	        }
	    }
	    
	    /// <remarks/>
	    public int Backup {
	        get {
	            return this.backupField;
	        }
	        set {
	            this.backupField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlIgnoreAttribute()]
	    public bool BackupSpecified {
	        get {
	            return this.backupFieldSpecified;
	        }
	        set {
	            this.backupFieldSpecified = value;
	        }
	    }
	    
	    /// <remarks/>
	    public int Setting {
	        get {
	            return this.settingField;
	        }
	        set {
	            this.settingField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlIgnoreAttribute()]
	    public bool SettingSpecified {
	        get {
	            return this.settingFieldSpecified;
	        }
	        set {
	            this.settingFieldSpecified = value;
	        }
	    }
	}

	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public partial class DataTypeType {
	    
	    private string indexField;
	    
	    private string nameField;
	    
	    private string baseTypeField;
	    
	    private NameType[] commentField;
	    
	    private int bitSizeField;
	    
	    private object[] itemsField;
	    
	    private PropertyType[] propertiesField;
	    
	    private DataTypeTypeXml xmlField;
	    
	    /// <remarks/>
	    public string Index {
	        get {
	            return this.indexField;
	        }
	        set {
	            this.indexField = value;
	        }
	    }
	    
	    /// <remarks/>
	    public string Name {
	        get {
	            return this.nameField;
	        }
	        set {
	            this.nameField = value;
	        }
	    }
	    
	    /// <remarks/>
	    public string BaseType {
	        get {
	            return this.baseTypeField;
	        }
	        set {
	            this.baseTypeField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlElementAttribute("Comment")]
	    public NameType[] Comment {
	        get {
	            return this.commentField;
	        }
	        set {
	            this.commentField = value;
	        }
	    }
	    
	    /// <remarks/>
	    public int BitSize {
	        get {
	            return this.bitSizeField;
	        }
	        set {
	            this.bitSizeField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlElementAttribute("ArrayInfo", typeof(ArrayInfoType))]
	    [XmlElementAttribute("EnumInfo", typeof(EnumInfoType))]
	    [XmlElementAttribute("SubItem", typeof(SubItemType))]
	    public object[] Items {
	        get {
	            return this.itemsField;
	        }
	        set {
	            this.itemsField = value;
	        }
	    }
	    
	    /// <remarks/>
	    [XmlArrayItemAttribute("Property", IsNullable=false)]
	    public PropertyType[] Properties {
	        get {
	            return this.propertiesField;
	        }
	        set {
	            this.propertiesField = value;
	        }
	    }
	    
	    /// <remarks/>
	    public DataTypeTypeXml Xml {
	        get {
	            return this.xmlField;
	        }
	        set {
	            this.xmlField = value;
	        }
	    }
	}
}
