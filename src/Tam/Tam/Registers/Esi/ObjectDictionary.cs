/*
 * Declares plain data classes that XmlSerializer maps to and from the XML describing units, object
 * info, object and sub-item flags, access rights, enumeration entries and data types. Every member
 * is a get/set pair over a private field with no checks, so all conversion rules come from the
 * serialization attributes on the members. Several value-type members have a companion bool
 * ...Specified property: the serializer writes the value only when that flag is true and sets it
 * to true when it reads the element. Mixed child content is held in object arrays whose XML
 * element name decides the CLR type of each entry.
 */
namespace Melbenex.Tam.Registers.Esi
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System;

	
	/// <summary>
	/// Describes one unit; each of its four string properties maps to a child element of the same
	/// name, and a property left null is omitted on write and stays null when the element is absent
	/// on read.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class UnitTypeType
	{
		
		
		private string notationIndexField;
		
		
		private string indexField;
		
		
		private string nameField;
		
		
		private string symbolField;
		
		
		/// <summary>
		/// Kept as a string rather than a number, so whatever text the element holds is passed on
		/// unchanged; callers that need a numeric value must parse it themselves.
		/// </summary>
		public string NotationIndex
		{
			get
			{
				return this.notationIndexField;
			}
			set
			{
				this.notationIndexField = value;
			}
		}
		
		
		public string Index
		{
			get
			{
				return this.indexField;
			}
			set
			{
				this.indexField = value;
			}
		}
		
		
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}
		
		
		public string Symbol
		{
			get
			{
				return this.symbolField;
			}
			set
			{
				this.symbolField = value;
			}
		}
	}

	/// <summary>
	/// Holds the value information of one object: an ordered mix of default, minimum and maximum
	/// values plus sub-items, and an optional unit.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class ObjectInfoType
	{
		
		
		/// <summary>
		/// Entries are parallel to itemsElementNameField: the name at index i tells which element
		/// produced the entry at index i.
		/// </summary>
		private object[] itemsField;
		
		
		private ItemsChoiceType1[] itemsElementNameField;

		
		private string unitField;

		/// <summary>
		/// Several element names share one CLR type, so the element name needed to write an entry
		/// back cannot be inferred from the type alone. The *Data elements use hexBinary, so text
		/// such as "0A1B" reads as the two bytes 0x0A and 0x1B. The string elements keep their text
		/// as written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("DefaultData", typeof(byte[]), DataType="hexBinary")]
		[System.Xml.Serialization.XmlElementAttribute("DefaultString", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("DefaultValue", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("MaxData", typeof(byte[]), DataType="hexBinary")]
		[System.Xml.Serialization.XmlElementAttribute("MaxValue", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("MinData", typeof(byte[]), DataType="hexBinary")]
		[System.Xml.Serialization.XmlElementAttribute("MinValue", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("SubItem", typeof(ObjectInfoTypeSubItem))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
		public object[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}
		
		/// <summary>
		/// This array is the choice identifier for Items and must have the same length, in the same
		/// order, before serializing. For example, Items = { "5" } with ItemsElementName = {
		/// MaxValue } is written as a MaxValue element. XmlIgnore stops the array itself from being
		/// written as separate elements.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
		[System.Xml.Serialization.XmlIgnore()]
		public ItemsChoiceType1[] ItemsElementName
		{
			get
			{
				return this.itemsElementNameField;
			}
			set
			{
				this.itemsElementNameField = value;
			}
		}
		
		
		/// <summary>
		/// A null value is left out on write, so an absent unit reads back as null rather than as
		/// an empty string.
		/// </summary>
		public string Unit
		{
			get
			{
				return this.unitField;
			}
			set
			{
				this.unitField = value;
			}
		}
	}

	/// <summary>
	/// Wraps localized or descriptive text: the element's text content becomes Value.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class NameType
	{
		
		
		
		private string valueField;
		
		/// <summary>
		/// XmlText maps the element's character content to this property instead of a child
		/// element, so &lt;Name&gt;Speed&lt;/Name&gt; yields Value = "Speed".
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
	
	/// <summary>
	/// Represents the contents of a flags element whose schema type has no name of its own;
	/// AnonymousType marks it so the serializer does not expect a named type.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ObjectTypeFlags
	{
		
		
		/// <summary>
		/// Access has no Specified companion, so it is always written; when never set, it holds the
		/// enum's default member.
		/// </summary>
		private ObjectTypeFlagsAccess accessField;
		
		
		private ObjectTypeFlagsCategory categoryField;
		
		
		/// <summary>
		/// False by default, so a Category assigned in code is not written unless this flag is also
		/// set to true; after reading, a false value means the element was absent rather than that
		/// it held the default member.
		/// </summary>
		private bool categoryFieldSpecified;
		
		
		private ObjectTypeFlagsPdoMapping pdoMappingField;
		
		
		private bool pdoMappingFieldSpecified;
		
		
		private ObjectTypeFlagsSafetyMapping safetyMappingField;
		
		
		private bool safetyMappingFieldSpecified;
		
		
		private string attributeField;
		
		
		private ObjectTypeFlagsTransition transitionField;
		
		
		private bool transitionFieldSpecified;
		
		
		private ObjectTypeFlagsSdoAccess sdoAccessField;
		
		
		private bool sdoAccessFieldSpecified;
		
		
		/// <summary>
		/// Without BackupSpecified set, 0 here cannot be told apart from a missing Backup element.
		/// </summary>
		private int backupField;
		
		
		private bool backupFieldSpecified;
		
		
		private int settingField;
		
		
		private bool settingFieldSpecified;
		
		
		public ObjectTypeFlagsAccess Access
		{
			get
			{
				return this.accessField;
			}
			set
			{
				this.accessField = value;
			}
		}
		
		
		public ObjectTypeFlagsCategory Category
		{
			get
			{
				return this.categoryField;
			}
			set
			{
				this.categoryField = value;
			}
		}
		
		/// <summary>
		/// The XmlIgnore flag properties pair with the property of the same stem by naming
		/// convention: CategorySpecified controls Category, and so on for each ...Specified
		/// property below.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CategorySpecified
		{
			get
			{
				return this.categoryFieldSpecified;
			}
			set
			{
				this.categoryFieldSpecified = value;
			}
		}
		
		
		public ObjectTypeFlagsPdoMapping PdoMapping
		{
			get
			{
				return this.pdoMappingField;
			}
			set
			{
				this.pdoMappingField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PdoMappingSpecified
		{
			get
			{
				return this.pdoMappingFieldSpecified;
			}
			set
			{
				this.pdoMappingFieldSpecified = value;
			}
		}
		
		
		public ObjectTypeFlagsSafetyMapping SafetyMapping
		{
			get
			{
				return this.safetyMappingField;
			}
			set
			{
				this.safetyMappingField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SafetyMappingSpecified
		{
			get
			{
				return this.safetyMappingFieldSpecified;
			}
			set
			{
				this.safetyMappingFieldSpecified = value;
			}
		}
		
		
		/// <summary>
		/// A string, so null suppresses the element with no separate flag.
		/// </summary>
		public string Attribute
		{
			get
			{
				return this.attributeField;
			}
			set
			{
				this.attributeField = value;
			}
		}
		
		
		public ObjectTypeFlagsTransition Transition
		{
			get
			{
				return this.transitionField;
			}
			set
			{
				this.transitionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool TransitionSpecified
		{
			get
			{
				return this.transitionFieldSpecified;
			}
			set
			{
				this.transitionFieldSpecified = value;
			}
		}
		
		
		public ObjectTypeFlagsSdoAccess SdoAccess
		{
			get
			{
				return this.sdoAccessField;
			}
			set
			{
				this.sdoAccessField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SdoAccessSpecified
		{
			get
			{
				return this.sdoAccessFieldSpecified;
			}
			set
			{
				this.sdoAccessFieldSpecified = value;
			}
		}
		
		
		public int Backup
		{
			get
			{
				return this.backupField;
			}
			set
			{
				this.backupField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BackupSpecified
		{
			get
			{
				return this.backupFieldSpecified;
			}
			set
			{
				this.backupFieldSpecified = value;
			}
		}
		
		
		public int Setting
		{
			get
			{
				return this.settingField;
			}
			set
			{
				this.settingField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SettingSpecified
		{
			get
			{
				return this.settingFieldSpecified;
			}
			set
			{
				this.settingFieldSpecified = value;
			}
		}
	}

	/// <summary>
	/// Describes an access element whose value sits in its text content, with optional read and
	/// write restrictions carried as XML attributes.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class AccessTypeB
	{
		
		
		private AccessTypeReadRestrictions readRestrictionsField;
		
		
		private bool readRestrictionsFieldSpecified;
		
		
		private AccessTypeWriteRestrictions writeRestrictionsField;
		
		
		private bool writeRestrictionsFieldSpecified;
		
		
		private string valueField;
		
		/// <summary>
		/// Written as an attribute of the access element, not as a child element, and only when
		/// ReadRestrictionsSpecified is true.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public AccessTypeReadRestrictions ReadRestrictions
		{
			get
			{
				return this.readRestrictionsField;
			}
			set
			{
				this.readRestrictionsField = value;
			}
		}
		
		/// <summary>
		/// The same Specified convention applies to attributes: if this is false, the
		/// ReadRestrictions attribute is not written even when a non-default value is set.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ReadRestrictionsSpecified
		{
			get
			{
				return this.readRestrictionsFieldSpecified;
			}
			set
			{
				this.readRestrictionsFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public AccessTypeWriteRestrictions WriteRestrictions
		{
			get
			{
				return this.writeRestrictionsField;
			}
			set
			{
				this.writeRestrictionsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool WriteRestrictionsSpecified
		{
			get
			{
				return this.writeRestrictionsFieldSpecified;
			}
			set
			{
				this.writeRestrictionsFieldSpecified = value;
			}
		}
		
		/// <summary>
		/// The text content is typed as NMTOKEN, a single token without spaces; the property itself
		/// does no checking on assignment.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute(DataType="NMTOKEN")]
		public string Value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}

	/// <summary>
	/// One entry of an enumeration: its integer value together with any number of text and comment
	/// elements.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class EnumInfoType
	{
		
		
		private NameType[] textField;
		
		
		/// <summary>
		/// Has no Specified companion, so Enum is always written and reads as 0 when the element is
		/// missing.
		/// </summary>
		private int enumField;
		
		
		private NameType[] commentField;
		
		/// <summary>
		/// XmlElement on an array writes each entry as a sibling Text element directly under the
		/// parent, with no wrapping element; an empty document section yields a null array.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Text")]
		public NameType[] Text
		{
			get
			{
				return this.textField;
			}
			set
			{
				this.textField = value;
			}
		}
		
		
		public int Enum
		{
			get
			{
				return this.enumField;
			}
			set
			{
				this.enumField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("Comment")]
		public NameType[] Comment
		{
			get
			{
				return this.commentField;
			}
			set
			{
				this.commentField = value;
			}
		}
	}

	/// <summary>
	/// Mirrors ObjectTypeFlags for sub-items, with the same optional-value convention, but has no
	/// Transition or SdoAccess members.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class SubItemTypeFlags
	{
		
		
		private SubItemTypeFlagsAccess accessField;
		
		
		private SubItemTypeFlagsCategory categoryField;
		
		
		private bool categoryFieldSpecified;
		
		
		private SubItemTypeFlagsPdoMapping pdoMappingField;
		
		
		private bool pdoMappingFieldSpecified;
		
		
		private SubItemTypeFlagsSafetyMapping safetyMappingField;
		
		
		private bool safetyMappingFieldSpecified;
		
		
		private string attributeField;
		
		
		private int backupField;
		
		
		/// <summary>
		/// Pairs with Backup: the value is written only while this flag is true.
		/// </summary>
		private bool backupFieldSpecified;
		
		
		private int settingField;
		
		
		private bool settingFieldSpecified;
		
		
		public SubItemTypeFlagsAccess Access
		{
			get
			{
				return this.accessField;
			}
			set
			{
				this.accessField = value;
			}
		}
		
		
		public SubItemTypeFlagsCategory Category
		{
			get
			{
				return this.categoryField;
			}
			set
			{
				this.categoryField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CategorySpecified
		{
			get
			{
				return this.categoryFieldSpecified;
			}
			set
			{
				this.categoryFieldSpecified = value;
			}
		}
		
		
		public SubItemTypeFlagsPdoMapping PdoMapping
		{
			get
			{
				return this.pdoMappingField;
			}
			set
			{
				this.pdoMappingField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PdoMappingSpecified
		{
			get
			{
				return this.pdoMappingFieldSpecified;
			}
			set
			{
				this.pdoMappingFieldSpecified = value;
			}
		}
		
		
		public SubItemTypeFlagsSafetyMapping SafetyMapping
		{
			get
			{
				return this.safetyMappingField;
			}
			set
			{
				this.safetyMappingField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SafetyMappingSpecified
		{
			get
			{
				return this.safetyMappingFieldSpecified;
			}
			set
			{
				this.safetyMappingFieldSpecified = value;
			}
		}
		
		
		public string Attribute
		{
			get
			{
				return this.attributeField;
			}
			set
			{
				this.attributeField = value;
			}
		}
		
		
		public int Backup
		{
			get
			{
				return this.backupField;
			}
			set
			{
				this.backupField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BackupSpecified
		{
			get
			{
				return this.backupFieldSpecified;
			}
			set
			{
				this.backupFieldSpecified = value;
			}
		}
		
		
		public int Setting
		{
			get
			{
				return this.settingField;
			}
			set
			{
				this.settingField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SettingSpecified
		{
			get
			{
				return this.settingFieldSpecified;
			}
			set
			{
				this.settingFieldSpecified = value;
			}
		}
	}

	/// <summary>
	/// Describes one data type: identity strings, a bit size, optional comments, a mixed list of
	/// array, enumeration and sub-item descriptions, optional properties and an optional Xml part.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class DataTypeType
	{
		
		
		private string indexField;
		
		
		private string nameField;
		
		
		private string baseTypeField;
		
		
		private NameType[] commentField;
		
		
		/// <summary>
		/// Plain int with no Specified flag, so a BitSize that was never set is written as 0.
		/// </summary>
		private int bitSizeField;
		
		
		private object[] itemsField;
		
		
		private PropertyType[] propertiesField;
		
		
		private DataTypeTypeXml xmlField;
		
		
		public string Index
		{
			get
			{
				return this.indexField;
			}
			set
			{
				this.indexField = value;
			}
		}
		
		
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}
		
		
		public string BaseType
		{
			get
			{
				return this.baseTypeField;
			}
			set
			{
				this.baseTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("Comment")]
		public NameType[] Comment
		{
			get
			{
				return this.commentField;
			}
			set
			{
				this.commentField = value;
			}
		}
		
		
		public int BitSize
		{
			get
			{
				return this.bitSizeField;
			}
			set
			{
				this.bitSizeField = value;
			}
		}
		
		/// <summary>
		/// Unlike ObjectInfoType.Items, each element name here maps to a distinct CLR type, so no
		/// choice identifier is needed: the runtime type of each entry decides whether it is
		/// written as ArrayInfo, EnumInfo or SubItem. Readers must type-test entries, because the
		/// order in the document is kept.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ArrayInfo", typeof(ArrayInfoType))]
		[System.Xml.Serialization.XmlElementAttribute("EnumInfo", typeof(EnumInfoType))]
		[System.Xml.Serialization.XmlElementAttribute("SubItem", typeof(SubItemType))]
		public object[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}
		
		/// <summary>
		/// Serialized as a wrapping Properties element whose entries each appear as a Property
		/// child element.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
		public PropertyType[] Properties
		{
			get
			{
				return this.propertiesField;
			}
			set
			{
				this.propertiesField = value;
			}
		}
		
		
		/// <summary>
		/// Maps to an optional child element; null means it was absent on read and suppresses it on
		/// write.
		/// </summary>
		public DataTypeTypeXml Xml
		{
			get
			{
				return this.xmlField;
			}
			set
			{
				this.xmlField = value;
			}
		}
	}
}
