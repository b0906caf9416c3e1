namespace Melbenex.Tam.Periphery {
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  
  #pragma warning disable 1591
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
  [Flags()]
  [XmlType(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedReferenceTriggerSource")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum ReferenceTriggerSource {
    NoInput = 0,
    DigInput1 = 1,
    DigInput2 = 2,
    DigInput3 = 3,
    DigInput4 = 4,
    DigInput5 = 5,
    DigInput6 = 6,
    DigInput7 = 7,
    EncIndexStd = 8,
    EncIndexOpt = 9,
  }
}
