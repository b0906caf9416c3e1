using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Ionic.Zip;

namespace Melbenex.Tam.Registers.Esi {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class EtherCATDict {
    /// <summary>Max subindex are 0XFF. First index is entry length always, there for 254.</summary>
    public const int MaxSubIndex = 254;

    private DictionaryType dictionaryField;

    private string versionField;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="noNamespaceSchemaLocation", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
    public string Schema = "EtherCATDict.xsd";

    public static EtherCATDict Load(string path) {
      var serializer = new XmlSerializer(typeof(EtherCATDict));
      using (var fileStream = File.OpenRead(path)) return Initialized((EtherCATDict)serializer.Deserialize(fileStream));
    }

    public static EtherCATDict LoadFromBytes(byte[] compressedData) {
      var serializer = new XmlSerializer(typeof(EtherCATDict));
      using (var zipInputStream = new ZipInputStream(new MemoryStream(compressedData))) {
        zipInputStream.GetNextEntry();
        return Initialized((EtherCATDict)serializer.Deserialize(zipInputStream));
      }
    }

    /// <summary>Loads the ESI dictionary of the register layout <paramref name="rlid"/> from its provider.</summary>
    public static EtherCATDict Load(uint rlid, IEsiProvider provider) {
      if (provider == null) throw new ArgumentNullException(nameof(provider));
      var esi = provider.GetEsi();
      if (esi == null || esi.Dictionary == null)
        throw new RegisterLayoutException(string.Format(CultureInfo.InvariantCulture, "No ESI dictionary for register layout {0}.", rlid));
      return Initialized(esi);
    }

    /// <summary>Computes the full names of the objects, which the lookups by address use.</summary>
    static EtherCATDict Initialized(EtherCATDict esi) {
      if (esi.Dictionary != null && esi.Dictionary.Objects != null) esi.Dictionary.Initialize();
      return esi;
    }

    /// <remarks/>
		public DictionaryType Dictionary {
			get {
				return this.dictionaryField;
			}
			set {
				this.dictionaryField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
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
	public class ObjectInfoTypeSubItem {

    string nameField;

    ObjectInfoType infoField;

    /// <remarks/>
    public string Name {
      get { return nameField; }
      set { nameField = value; }
    }

    /// <remarks/>
    public ObjectInfoType Info {
      get { return infoField; }
      set { infoField = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class AccessType {

    AccessTypeReadRestrictions readRestrictionsField;

    bool readRestrictionsFieldSpecified;

    AccessTypeWriteRestrictions writeRestrictionsField;

    bool writeRestrictionsFieldSpecified;

    string valueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public AccessTypeReadRestrictions ReadRestrictions {
      get { return readRestrictionsField; }
      set { readRestrictionsField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ReadRestrictionsSpecified {
      get { return readRestrictionsFieldSpecified; }
      set { readRestrictionsFieldSpecified = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public AccessTypeWriteRestrictions WriteRestrictions {
      get { return writeRestrictionsField; }
      set { writeRestrictionsField = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool WriteRestrictionsSpecified {
      get { return writeRestrictionsFieldSpecified; }
      set { writeRestrictionsFieldSpecified = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType="NMTOKEN")]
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
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ObjectTypeFlagsAccess : AccessType {
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class PropertyType {

    string nameField;

    string valueField;

    NameType descField;

    /// <remarks/>
    public string Name {
      get { return nameField; }
      set { nameField = value; }
    }

    /// <remarks/>
    public string Value {
      get { return valueField; }
      set { valueField = value; }
    }

    /// <remarks/>
    public NameType Desc {
      get { return descField; }
      set { descField = value; }
    }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ObjectTypeXml {

    System.Xml.XmlElement[] anyField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement[] Any {
      get { return anyField; }
      set { anyField = value; }
    }
	}

}
