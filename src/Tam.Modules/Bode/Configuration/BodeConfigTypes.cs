using System.Xml.Serialization;

namespace Melbenex.Bode.Configuration {
  // The remaining types of the BodeConfig.xsd schema that BodeConfig.cs and BodeAxis refer to.

  /// <summary>
  /// Default frequency range of a measurement method.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [XmlType(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class FrequencyRangeDefault {

    private double minField;

    private bool minFieldSpecified;

    /// <summary>
    /// Lowest frequency in hertz.
    /// </summary>
    [XmlAttribute]
    public double Min {
      get {
        return this.minField;
      }
      set {
        this.minField = value;
      }
    }

    /// <summary>
    /// Whether <see cref="Min"/> is given.
    /// </summary>
    [XmlIgnore]
    public bool MinSpecified {
      get {
        return this.minFieldSpecified;
      }
      set {
        this.minFieldSpecified = value;
      }
    }
  }

  /// <summary>
  /// Reference of a measurement method to a <see cref="PreparationGroup"/>.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType = true, Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class MeasurementMethodPreparationRef {

    private string idField;

    /// <summary>
    /// Identifier of the referenced group.
    /// </summary>
    [XmlAttribute]
    public string Id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
      }
    }
  }

  /// <summary>
  /// Named set of preparations shared by measurement methods.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [XmlType(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class PreparationGroup {

    private Preparation[] preparationField;

    private string idField;

    /// <summary>
    /// The preparations of the group.
    /// </summary>
    [XmlElement("Preparation")]
    public Preparation[] Preparation {
      get {
        return this.preparationField;
      }
      set {
        this.preparationField = value;
      }
    }

    /// <summary>
    /// Identifier referred to by <see cref="MeasurementMethodPreparationRef.Id"/>.
    /// </summary>
    [XmlAttribute]
    public string Id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
      }
    }
  }

  /// <summary>
  /// A register value written before a measurement and restored after it.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [XmlType(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class Preparation {

    private Location[] targetField;

    private ValueSource sourceField;

    /// <summary>
    /// The registers written.
    /// </summary>
    [XmlElement("Target")]
    public Location[] Target {
      get {
        return this.targetField;
      }
      set {
        this.targetField = value;
      }
    }

    /// <summary>
    /// The value written.
    /// </summary>
    public ValueSource Source {
      get {
        return this.sourceField;
      }
      set {
        this.sourceField = value;
      }
    }
  }

  /// <summary>
  /// A value given either as text or as the register at a <see cref="Location"/>.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [XmlType(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class ValueSource {

    private object itemField;

    /// <summary>
    /// A <see cref="Location"/> or a <see cref="string"/>.
    /// </summary>
    [XmlElement("Location", typeof(Location))]
    [XmlElement("Value", typeof(string))]
    public object Item {
      get {
        return this.itemField;
      }
      set {
        this.itemField = value;
      }
    }
  }

  /// <summary>
  /// Condition under which a measuring point is offered.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [XmlType(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class Condition {

    private Location leftComparandField;

    private ValueSource rightComparandField;

    private ConditionComparison comparisonField;

    /// <summary>
    /// The register compared.
    /// </summary>
    public Location LeftComparand {
      get {
        return this.leftComparandField;
      }
      set {
        this.leftComparandField = value;
      }
    }

    /// <summary>
    /// The value compared with.
    /// </summary>
    public ValueSource RightComparand {
      get {
        return this.rightComparandField;
      }
      set {
        this.rightComparandField = value;
      }
    }

    /// <summary>
    /// The comparison.
    /// </summary>
    [XmlAttribute]
    public ConditionComparison Comparison {
      get {
        return this.comparisonField;
      }
      set {
        this.comparisonField = value;
      }
    }
  }

  /// <summary>
  /// Conversion applied to the values of a measuring point.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [XmlType(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class ValueConversion {

    private ValueConversionConverterType converterTypeField;

    /// <summary>
    /// The converter.
    /// </summary>
    [XmlAttribute]
    public ValueConversionConverterType ConverterType {
      get {
        return this.converterTypeField;
      }
      set {
        this.converterTypeField = value;
      }
    }
  }
}
