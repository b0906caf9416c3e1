// The copies of these ESI classes that stand in 019_Melbenex/src/Tam/Registers/Esi (ObjectType.cs,
// ObjectDictionary.cs) are built; these were moved here from EtherCATDict.cs and stay out of the build.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Melbenex.Tam.Registers.Esi {

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	
	public class ObjectType {

    internal string PrimaryName {
      get { return Name[0].Value; }
      set { Name[0].Value = value; }
    }

    #region TAM Handling

    internal bool PreserveCasing { get { return Tam.preserveCasing; } }

    internal static uint ParseIndex(string index) {
      return uint.Parse(index.Substring(2), NumberStyles.HexNumber);
    }

    internal uint ParsedIndex {
      get { return ParseIndex(Index.Value); }
    }

    internal static string GetArraySegmentPostfix(bool multipleSegments, int segmentIndex) {
      return multipleSegments ? segmentIndex.ToString("D2", CultureInfo.InvariantCulture) : string.Empty;
    }

    internal static string GetArraySegmentPostfix(int elementCount, int elementIndex, out int subIndex) {
      int remainder;
      var postfix = GetArraySegmentPostfix((elementCount > EtherCATDict.MaxSubIndex), Math.DivRem(elementIndex, EtherCATDict.MaxSubIndex, out remainder));
      subIndex = remainder + 1;
      return postfix;
    }

    Tam tam;

    Tam Tam {
      get {
        if (tam == null) tam = Tam.CreateFrom(this);
        return tam;
      }
    }

    internal string GetAncestry(TamAncestryUsage usage) {
      var ancestry = Tam.Ancestry;
      if (ancestry == null) return string.Empty;
      var entry = ancestry.FirstOrDefault(a => a.usage == usage);
      if (entry != null) return entry.Value;
      return string.Empty;
    }

    string fullName;

    internal string FullName {
      get {
        if (fullName == null) {
          var ancestry = GetAncestry(TamAncestryUsage.@default);
          if (ancestry.Length > 0) ancestry += "/";
          fullName = ancestry + PrimaryName;
        }
        return fullName;
      }
    }

    internal uint CommitSwitchIndex {
      get {
        var cs = Tam.CommitSwitch;
        if (cs != null) return ParseIndex(cs[0].index);
        return 0;
      }
    }

    internal string AxesTag {
      get { return Tam.axesTag; }
    }

    internal uint ElementStartIndex {
      get { return Tam.startIndex; }
    }

    internal bool IsReadOnly {
      get {
        var flags = Flags;
        if (flags == null) return true;
        if (flags.Access == null) return true;
        var value = flags.Access.Value;
        return string.IsNullOrEmpty(value) || value == "ro";
      }
    }

    internal bool IsPersistent {
      get {
        var flags = Flags;
        return flags != null && flags.Setting == 1;
      }
    }

    internal bool IsFast {
      get { return Tam.isFast; }
    }

    internal DataTypeType GetResolvedType(IEnumerable<DataTypeType> types) {
      return types.First(type => type.Name == Type);
    }

    internal DataTypeType GetMappedBaseType(IEnumerable<DataTypeType> types) {
      var mappedBaseTypeInfo = Tam.MappedBaseType;
      return mappedBaseTypeInfo != null ? types.First(type => type.Name == mappedBaseTypeInfo.name) : null;
    }

    #endregion

    ObjectTypeIndex indexField;

    NameType[] nameField;

    NameType[] commentField;

    string typeField;

    int bitSizeField;

    ObjectInfoType infoField;

    ObjectTypeFlags flagsField;

    PropertyType[] propertiesField;

    ObjectTypeXml xmlField;

    /// <remarks/>
    public ObjectTypeIndex Index {
      get { return indexField; }
      set { indexField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Name")]
    public NameType[] Name {
      get { return nameField; }
      set { nameField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Comment")]
    public NameType[] Comment {
      get { return commentField; }
      set { commentField = value; }
    }

    /// <remarks/>
    public string Type {
      get { return typeField; }
      set { typeField = value; }
    }

    /// <remarks/>
    public int BitSize {
      get { return bitSizeField; }
      set { bitSizeField = value; }
    }

    /// <remarks/>
    public ObjectInfoType Info {
      get { return infoField; }
      set { infoField = value; }
    }

    /// <remarks/>
    public ObjectTypeFlags Flags {
      get { return flagsField; }
      set { flagsField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable = false)]
    public PropertyType[] Properties {
      get { return propertiesField; }
      set { propertiesField = value; }
    }

    /// <remarks/>
    public ObjectTypeXml Xml {
      get { return xmlField; }
      set { xmlField = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class SubItemType {

    internal DataTypeType GetResolvedType(DataTypeType[] types) {
      return types.First(type => type.Name == Type);
    }

    internal uint ParsedIndex {
      get { return ObjectType.ParseIndex(SubIdx); }
    }

    string subIdxField;

    string nameField;

    NameType[] displayNameField;

    string typeField;

    NameType[] commentField;

    int bitSizeField;

    int bitOffsField;

    object[] itemsField;

    ItemsChoiceType[] itemsElementNameField;

    SubItemTypeFlags flagsField;

    PropertyType[] propertyField;

    SubItemTypeXml xmlField;

    /// <remarks/>
    public string SubIdx {
      get { return subIdxField; }
      set { subIdxField = value; }
    }

    /// <remarks/>
    public string Name {
      get { return nameField; }
      set { nameField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("DisplayName")]
    public NameType[] DisplayName {
      get { return displayNameField; }
      set { displayNameField = value; }
    }

    /// <remarks/>
    public string Type {
      get { return typeField; }
      set { typeField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Comment")]
    public NameType[] Comment {
      get { return commentField; }
      set { commentField = value; }
    }

    /// <remarks/>
    public int BitSize {
      get { return bitSizeField; }
      set { bitSizeField = value; }
    }

    /// <remarks/>
    public int BitOffs {
      get { return bitOffsField; }
      set { bitOffsField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("MaxValue", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("DefaultData", typeof(byte[]), DataType = "hexBinary")]
    [System.Xml.Serialization.XmlElementAttribute("DefaultString", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("DefaultValue", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("MinValue", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items {
      get { return itemsField; }
      set { itemsField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType[] ItemsElementName {
      get { return itemsElementNameField; }
      set { itemsElementNameField = value; }
    }

    /// <remarks/>
    public SubItemTypeFlags Flags {
      get { return flagsField; }
      set { flagsField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Property")]
    public PropertyType[] Property {
      get { return propertyField; }
      set { propertyField = value; }
    }

    /// <remarks/>
    public SubItemTypeXml Xml {
      get { return xmlField; }
      set { xmlField = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class ArrayInfoType {

    internal int ElementsParsed {
      get { return XmlConvert.ToInt32(Elements); }
      set { Elements = XmlConvert.ToString(value); }
    }

    internal int LBoundParsed {
      get { return XmlConvert.ToInt32(LBound); }
      set { LBound = XmlConvert.ToString(value); }
    }

    string lBoundField;

    string elementsField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
    public string LBound {
      get { return lBoundField; }
      set { lBoundField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
    public string Elements {
      get { return elementsField; }
      set { elementsField = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class DictionaryType {

    internal void EnlargeArray(string baseAddress, int previousLength, int newLength) {
      int _subIndex_unused;
      var postFixes = Enumerable.Range(previousLength, newLength - previousLength).Select(i => ObjectType.GetArraySegmentPostfix(newLength, i, out _subIndex_unused)).Distinct();
      var newPostFix = postFixes.FirstOrDefault();
      if (newPostFix != null) {
        var lastPreviousPostFix = ObjectType.GetArraySegmentPostfix(previousLength, previousLength - 1, out _subIndex_unused);
        var lastPreviousObjAdr = baseAddress + lastPreviousPostFix;
        var lastObjPrevious = Objects.First(o => o.FullName == lastPreviousObjAdr);
        var index = lastObjPrevious.ParsedIndex;
        var prefixStart = newPostFix == lastPreviousPostFix ? 1 : 0;
        var indexSeparatorLocation = baseAddress.LastIndexOf('/');
        var baseName = baseAddress.Substring(indexSeparatorLocation + 1);
        var baseAncestry = indexSeparatorLocation > 0 ? baseAddress.Substring(0, indexSeparatorLocation) : null;
        Objects = Objects.Concat(postFixes.Skip(prefixStart).Select((postFix, i) => {
          var newObj = new ObjectType {
            Index = new ObjectTypeIndex { Value = ObjectTypeIndex.IndexToString(index + (uint)i + 1) },
            Name = new NameType[] { new NameType { Value = baseName + postFix } }
          };
          new Tam { Ancestry = new TamAncestry[] { new TamAncestry { Value = baseAncestry } } }.ApplyTo(newObj);
          return newObj;
        })).ToArray();
      }
    }

    UnitTypeType[] unitTypesField;

    DataTypeType[] dataTypesField;

    ObjectType[] objectsField;

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("UnitType", IsNullable = false)]
    public UnitTypeType[] UnitTypes {
      get { return unitTypesField; }
      set { unitTypesField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("DataType", IsNullable = false)]
    public DataTypeType[] DataTypes {
      get { return dataTypesField; }
      set { dataTypesField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Object", IsNullable = false)]
    public ObjectType[] Objects {
      get { return objectsField; }
      set { objectsField = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ObjectTypeIndex {

    internal static string IndexToString(uint index) { return "#x" + index.ToString("X4", CultureInfo.InvariantCulture); }

    bool dependOnSlotField;

    bool dependOnSlotFieldSpecified;

    bool dependOnSlotGroupField;

    bool dependOnSlotGroupFieldSpecified;

    bool overwrittenByModuleField;

    bool overwrittenByModuleFieldSpecified;

    string valueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool DependOnSlot {
      get { return dependOnSlotField; }
      set { dependOnSlotField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DependOnSlotSpecified {
      get { return dependOnSlotFieldSpecified; }
      set { dependOnSlotFieldSpecified = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool DependOnSlotGroup {
      get { return dependOnSlotGroupField; }
      set { dependOnSlotGroupField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DependOnSlotGroupSpecified {
      get { return dependOnSlotGroupFieldSpecified; }
      set { dependOnSlotGroupFieldSpecified = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool OverwrittenByModule {
      get { return overwrittenByModuleField; }
      set { overwrittenByModuleField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OverwrittenByModuleSpecified {
      get { return overwrittenByModuleFieldSpecified; }
      set { overwrittenByModuleFieldSpecified = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
      get { return valueField; }
      set { valueField = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class UnitTypeType {

    string notationIndexField;

    string indexField;

    string nameField;

    string symbolField;

    /// <remarks/>
    public string NotationIndex {
      get { return notationIndexField; }
      set { notationIndexField = value; }
    }

    /// <remarks/>
    public string Index {
      get { return indexField; }
      set { indexField = value; }
    }

    /// <remarks/>
    public string Name {
      get { return nameField; }
      set { nameField = value; }
    }

    /// <remarks/>
    public string Symbol {
      get { return symbolField; }
      set { symbolField = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class ObjectInfoType {

    object[] itemsField;

    ItemsChoiceType1[] itemsElementNameField;

    string unitField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("DefaultData", typeof(byte[]), DataType = "hexBinary")]
    [System.Xml.Serialization.XmlElementAttribute("DefaultString", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("DefaultValue", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("MaxData", typeof(byte[]), DataType = "hexBinary")]
    [System.Xml.Serialization.XmlElementAttribute("MaxValue", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("MinData", typeof(byte[]), DataType = "hexBinary")]
    [System.Xml.Serialization.XmlElementAttribute("MinValue", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("SubItem", typeof(ObjectInfoTypeSubItem))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items {
      get { return itemsField; }
      set { itemsField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType1[] ItemsElementName {
      get { return itemsElementNameField; }
      set { itemsElementNameField = value; }
    }

    /// <remarks/>
    public string Unit {
      get { return unitField; }
      set { unitField = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class NameType {
		
		public NameType() {
			this.lcIdField = "1033";
		}
		string lcIdField;

		string valueField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
		[System.ComponentModel.DefaultValueAttribute("1033")]
		public string LcId {
			get {
				return this.lcIdField;
			}
			set {
				this.lcIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ObjectTypeFlags {

    ObjectTypeFlagsAccess accessField;

    ObjectTypeFlagsCategory categoryField;

    bool categoryFieldSpecified;

    ObjectTypeFlagsPdoMapping pdoMappingField;

    bool pdoMappingFieldSpecified;

    ObjectTypeFlagsSafetyMapping safetyMappingField;

    bool safetyMappingFieldSpecified;

    string attributeField;

    ObjectTypeFlagsTransition transitionField;

    bool transitionFieldSpecified;

    ObjectTypeFlagsSdoAccess sdoAccessField;

    bool sdoAccessFieldSpecified;

    int backupField;

    bool backupFieldSpecified;

    int settingField;

    bool settingFieldSpecified;

    /// <remarks/>
    public ObjectTypeFlagsAccess Access {
      get { return accessField; }
      set { accessField = value; }
    }

    /// <remarks/>
    public ObjectTypeFlagsCategory Category {
      get { return categoryField; }
      set { categoryField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CategorySpecified {
      get { return categoryFieldSpecified; }
      set { categoryFieldSpecified = value; }
    }

    /// <remarks/>
    public ObjectTypeFlagsPdoMapping PdoMapping {
      get { return pdoMappingField; }
      set { pdoMappingField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PdoMappingSpecified {
      get { return pdoMappingFieldSpecified; }
      set { pdoMappingFieldSpecified = value; }
    }

    /// <remarks/>
    public ObjectTypeFlagsSafetyMapping SafetyMapping {
      get { return safetyMappingField; }
      set { safetyMappingField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SafetyMappingSpecified {
      get { return safetyMappingFieldSpecified; }
      set { safetyMappingFieldSpecified = value; }
    }

    /// <remarks/>
    public string Attribute {
      get { return attributeField; }
      set { attributeField = value; }
    }

    /// <remarks/>
    public ObjectTypeFlagsTransition Transition {
      get { return transitionField; }
      set { transitionField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TransitionSpecified {
      get { return transitionFieldSpecified; }
      set { transitionFieldSpecified = value; }
    }

    /// <remarks/>
    public ObjectTypeFlagsSdoAccess SdoAccess {
      get { return sdoAccessField; }
      set { sdoAccessField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SdoAccessSpecified {
      get { return sdoAccessFieldSpecified; }
      set { sdoAccessFieldSpecified = value; }
    }

    /// <remarks/>
    public int Backup {
      get { return backupField; }
      set { backupField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BackupSpecified {
      get { return backupFieldSpecified; }
      set { backupFieldSpecified = value; }
    }

    /// <remarks/>
    public int Setting {
      get { return settingField; }
      set { settingField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SettingSpecified {
      get { return settingFieldSpecified; }
      set { settingFieldSpecified = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class EnumInfoType {

    NameType[] textField;

    int enumField;

    NameType[] commentField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Text")]
    public NameType[] Text {
      get { return textField; }
      set { textField = value; }
    }

    /// <remarks/>
    public int Enum {
      get { return enumField; }
      set { enumField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Comment")]
    public NameType[] Comment {
      get { return commentField; }
      set { commentField = value; }
    }
	}
}
