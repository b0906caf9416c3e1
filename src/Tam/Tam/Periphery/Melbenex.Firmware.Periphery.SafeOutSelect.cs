namespace Melbenex.Tam.Periphery {
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  
  #pragma warning disable 1591
  
  /// <summary>
  /// Selects which Safe Outputs are used by this Safety Module. 
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
  [Flags()]
  [XmlType(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedSafeOutSelect")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SafeOutSelect {
    NotUsed = 0,
    SafeOut1 = 1,
    SafeOut2 = 2,
  }
}
