namespace Melbenex.Tam.Periphery {
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  
  #pragma warning disable 1591
  
  /// <summary>
  /// Sets PersistentParams module's commands 
  /// <para>
  /// Modification is {atomic} this WRCHECK is disabled and the new value is read in less than 1.8 us.
  /// <para>
  /// Accepts {commit}
  /// </para><para>
  /// Bitwidth [17..8].
  /// </para>
  /// </para>
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
  [Flags()]
  [XmlType(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedPersistentParamsControl")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum PersistentParamsControl {
    NoCmd = 0,
    SetPasswordHashes = 1,
    ResetToFactory = 2,
    SafetyAuthorize = 3,
    SafetyWrite = 4,
    SafetyUnlock = 5,
    SafetyService = 6,
    SafetyLoad = 7,
  }
}
