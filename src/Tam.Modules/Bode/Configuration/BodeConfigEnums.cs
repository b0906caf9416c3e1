using System;
using System.Xml.Serialization;

namespace Melbenex.Bode.Configuration {
  [Serializable]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
  [XmlType(AnonymousType = true, Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public enum StimulusSupplyPoint {
    Voltage,
    Current,
  }

  [Serializable]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
  [XmlType(AnonymousType = true, Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public enum ConditionComparison {
    equal,
    inequal,
    greater,
    less,
    greaterOrEqual,
    lessOrEqual
  }

  [Serializable]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
  [XmlType(AnonymousType = true, Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public enum ValueConversionConverterType {
    None,
    EncoderCounter
  }
}
