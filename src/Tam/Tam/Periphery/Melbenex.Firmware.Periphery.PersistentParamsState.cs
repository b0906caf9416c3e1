namespace Melbenex.Tam.Periphery {
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  
  #pragma warning disable 1591
  
  /// <summary>
  /// Read PersistentParams module's current state 
  /// <para>
  /// Modification is {atomic} this WRCHECK is disabled and the new value is read in less than 1.8 us.
  /// <para>
  /// Accepts {shadow}
  /// </para><para>
  /// Bitwidth [2..0].
  /// </para>
  /// </para>
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
  [Flags()]
  [XmlType(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedPersistentParamsState")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum PersistentParamsState {
    Offline = -1,
    Factory = 0,
    Unlocked = 1,
    Service = 2,
    Authorize = 3,
    Write = 4,
    Locked = 5,
    Password = 6,
  }
}
