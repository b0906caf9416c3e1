using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace Melbenex.Tam.Registers.Esi {

#pragma warning disable 1591

	/// <remarks/>
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Serializable()]
	[DebuggerDisplay("{FullName}")]
	public class ObjectType {

		private Tam _tam;

		private ObjectTypeIndex indexField;

		private NameType[] nameField;

		private NameType[] commentField;

		private string typeField;

		private int bitSizeField;

		private ObjectInfoType infoField;

		private ObjectTypeFlags flagsField;

		private PropertyType[] propertiesField;

		private ObjectTypeXml xmlField;

		internal string PrimaryName {
			get {
				return Name[0].Value;
			}
			set {
				Name[0].Value = value;
			}
		}

		internal static uint ParseIndex(string index) {
			return uint.Parse(index.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
		}

		internal static string GetArraySegmentPostfix(bool multipleSegments, int segmentIndex) {
			var postfix = multipleSegments
				? segmentIndex.ToString("D2", CultureInfo.InvariantCulture)
				: string.Empty;
			return postfix;
		}

		internal static string GetArraySegmentPostfix(int elementCount, int elementIndex, out int subIndex) {
			var postfix = GetArraySegmentPostfix(
				elementCount > 254,
				Math.DivRem(elementIndex, 254, out var outerRemainder));
			subIndex = outerRemainder + 1;
			return postfix;
		}

		internal void Initialize() {
			_tam = Tam.CreateFrom(this);
			var name = PrimaryName;
			var ancestry = GetAncestry(TamAncestryUsage.@default);
			var dynamicIndex = name.IndexOf('[');
			var isDynamic = dynamicIndex >= 0;
			if (isDynamic) {
				name = name.Substring(dynamicIndex);
			}
			if (ancestry.Length > 0 && !isDynamic) {
				ancestry += "/";
			}
			FullName = ancestry + name;
		}

		internal string FullName { get; private set; }

		/// <remarks/>
		public uint ParsedIndex => ParseIndex(Index.Value);

		/// <remarks/>
		public uint ElementStartIndex => _tam.startIndex;

		/// <remarks/>
		public uint CommitSwitchIndex {
			get {
				return _tam.CommitSwitch == null
					? 0U
					: ParseIndex(_tam.CommitSwitch[0].index);
			}
		}

		/// <remarks/>
		public string Visibility => _tam.Visibility;

		/// <remarks/>
		public string AxesTag => _tam.axesTag;

		/// <remarks/>
		public bool IsReadOnly {
			get {
				if (Flags == null || Flags.Access == null) {
					return true;
				}
				var access = Flags.Access.Value;
				return string.IsNullOrEmpty(access) || access == "ro";
			}
		}

		/// <remarks/>
		public int GetMappedBaseTypeSize(System.Collections.Generic.IEnumerable<DataTypeType> types) {
			var mappedTypeName = _tam.MappedBaseType?.name;
			if (mappedTypeName == null) {
				return 0;
			}
			var dataType = types.FirstOrDefault(type => type.Name == mappedTypeName);
			return dataType == null ? 0 : dataType.BitSize / 8;
		}

		/// <remarks/>
		public string Deprecation => _tam.Deprecation;

		/// <remarks/>
		public string GetAncestry(TamAncestryUsage usage) {
			var ancestry = _tam.Ancestry;
			return ancestry == null
				? string.Empty
				: ancestry.FirstOrDefault(item => item.usage == usage)?.Value ?? string.Empty;
		}

		/// <remarks/>
		public ObjectTypeIndex Index {
			get {
				return this.indexField;
			}
			set {
				this.indexField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Name")]
		public NameType[] Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Comment")]
		public NameType[] Comment {
			get {
				return this.commentField;
			}
			set {
				this.commentField = value;
			}
		}

		/// <remarks/>
		public string Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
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
		public ObjectInfoType Info {
			get {
				return this.infoField;
			}
			set {
				this.infoField = value;
			}
		}

		/// <remarks/>
		public ObjectTypeFlags Flags {
			get {
				return this.flagsField;
			}
			set {
				this.flagsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable = false)]
		public PropertyType[] Properties {
			get {
				return this.propertiesField;
			}
			set {
				this.propertiesField = value;
			}
		}

		/// <remarks/>
		public ObjectTypeXml Xml {
			get {
				return this.xmlField;
			}
			set {
				this.xmlField = value;
			}
		}
	}

	/// <remarks/>
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Serializable()]
	[DebuggerDisplay("{Name}")]
	public class SubItemType {

		private string subIdxField;

		private string nameField;

		private NameType[] displayNameField;

		private string typeField;

		private NameType[] commentField;

		private int bitSizeField;

		private int bitOffsField;

		private object[] itemsField;

		private ItemsChoiceType2[] itemsElementNameField;

		private SubItemTypeFlags flagsField;

		private PropertyType[] propertyField;

		private SubItemTypeXml xmlField;

		internal uint ParsedIndex => ObjectType.ParseIndex(SubIdx);

		/// <remarks/>
		public string SubIdx {
			get {
				return this.subIdxField;
			}
			set {
				this.subIdxField = value;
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
		[System.Xml.Serialization.XmlElementAttribute("DisplayName")]
		public NameType[] DisplayName {
			get {
				return this.displayNameField;
			}
			set {
				this.displayNameField = value;
			}
		}

		/// <remarks/>
		public string Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Comment")]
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
		public int BitOffs {
			get {
				return this.bitOffsField;
			}
			set {
				this.bitOffsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("DefaultData", typeof(byte[]), DataType = "hexBinary")]
		[System.Xml.Serialization.XmlElementAttribute("DefaultString", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("DefaultValue", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("MaxValue", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("MinValue", typeof(string))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
		public object[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}

		/// <remarks/>
		[XmlElement("ItemsElementName")]
		[XmlIgnore()]
		public ItemsChoiceType2[] ItemsElementName {
			get {
				return this.itemsElementNameField;
			}
			set {
				this.itemsElementNameField = value;
			}
		}

		/// <remarks/>
		public SubItemTypeFlags Flags {
			get {
				return this.flagsField;
			}
			set {
				this.flagsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Property")]
		public PropertyType[] Property {
			get {
				return this.propertyField;
			}
			set {
				this.propertyField = value;
			}
		}

		/// <remarks/>
		public SubItemTypeXml Xml {
			get {
				return this.xmlField;
			}
			set {
				this.xmlField = value;
			}
		}
	}

	/// <remarks/>
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Serializable()]
	public class ArrayInfoType {

		private string lBoundField;

		private string elementsField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
		public string LBound {
			get {
				return this.lBoundField;
			}
			set {
				this.lBoundField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
		public string Elements {
			get {
				return this.elementsField;
			}
			set {
				this.elementsField = value;
			}
		}
	}

	/// <remarks/>
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Serializable()]
	public class DictionaryType {

		private UnitTypeType[] unitTypesField;

		private DataTypeType[] dataTypesField;

		private ObjectType[] objectsField;

		internal void Initialize() {
			for (var i = 0; i < Objects.Length; i++) {
				Objects[i].Initialize();
			}
		}

		internal void EnlargeArray(string baseAddress, int previousLength, int newLength) {
			var postFixes = Enumerable.Range(previousLength, newLength - previousLength)
				.Select(i => ObjectType.GetArraySegmentPostfix(newLength, i, out _))
				.Distinct();
			var firstPostfix = postFixes.FirstOrDefault();
			if (firstPostfix != null) {
				var lastPreviousPostFix = ObjectType.GetArraySegmentPostfix(
					previousLength,
					previousLength - 1,
					out _);
				var lastPreviousObjAdr = baseAddress + lastPreviousPostFix;
				var lastPreviousObj = Objects.FirstOrDefault(o => o.FullName == lastPreviousObjAdr);
				if (lastPreviousObj != null) {
					var index = lastPreviousObj.ParsedIndex;
					var prefixStart = (firstPostfix == lastPreviousPostFix) ? 1 : 0;
					var slash = baseAddress.LastIndexOf('/');
					var baseName = baseAddress.Substring(slash + 1);
					var baseAncestry = slash > 0 ? baseAddress.Substring(0, slash) : null;
					Objects = Objects.Concat(postFixes.Skip(prefixStart).Select(
							(postFix, i) => {
								var newObj = new ObjectType {
									Index = new ObjectTypeIndex { Value = ObjectTypeIndex.IndexToString(index + (uint)(i + 1)) },
									Name = new[] { new NameType { Value = baseName + postFix } }
								};
								new Tam { Ancestry = new[] { new TamAncestry { Value = baseAncestry } } }.ApplyTo(newObj);
								newObj.Initialize();
								return newObj;
							}))
						.ToArray();
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("UnitType", IsNullable = false)]
		public UnitTypeType[] UnitTypes {
			get {
				return this.unitTypesField;
			}
			set {
				this.unitTypesField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("DataType", IsNullable = false)]
		public DataTypeType[] DataTypes {
			get {
				return this.dataTypesField;
			}
			set {
				this.dataTypesField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("Object", IsNullable = false)]
		public ObjectType[] Objects {
			get {
				return this.objectsField;
			}
			set {
				this.objectsField = value;
			}
		}
	}

	/// <remarks/>
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[XmlType(AnonymousType = true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Serializable()]
	public class ObjectTypeIndex {

		private bool dependOnSlotField;

		private bool dependOnSlotFieldSpecified;

		private bool dependOnSlotGroupField;

		private bool dependOnSlotGroupFieldSpecified;

		private bool overwrittenByModuleField;

		private bool overwrittenByModuleFieldSpecified;

		private string valueField;

		internal static string IndexToString(uint index) {
			return "#x" + index.ToString("X4", CultureInfo.InvariantCulture);
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool DependOnSlot {
			get {
				return this.dependOnSlotField;
			}
			set {
				this.dependOnSlotField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DependOnSlotSpecified {
			get {
				return this.dependOnSlotFieldSpecified;
			}
			set {
				this.dependOnSlotFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool DependOnSlotGroup {
			get {
				return this.dependOnSlotGroupField;
			}
			set {
				this.dependOnSlotGroupField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DependOnSlotGroupSpecified {
			get {
				return this.dependOnSlotGroupFieldSpecified;
			}
			set {
				this.dependOnSlotGroupFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool OverwrittenByModule {
			get {
				return this.overwrittenByModuleField;
			}
			set {
				this.overwrittenByModuleField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool OverwrittenByModuleSpecified {
			get {
				return this.overwrittenByModuleFieldSpecified;
			}
			set {
				this.overwrittenByModuleFieldSpecified = value;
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

#pragma warning restore 1591
}
