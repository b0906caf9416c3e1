namespace Melbenex.Tam.Periphery {
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  
  #pragma warning disable 1591
  
  /// <summary>
  /// Indicates Safe Referencing module's current state.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
  [Flags()]
  [XmlType(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedSafeReferencingState")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SafeReferencingState {
    Idle = 0,
    Referencing = 1,
    Done = 2,
  }
}
