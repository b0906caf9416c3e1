namespace Melbenex.Tam.Periphery {
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  
  #pragma warning disable 1591
  
  /// <summary>
  /// Drive output stage type. Used to instantiate a drive model.  
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
  [Flags()]
  [XmlType(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedDriveType")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum DriveType {
    Tsd80_130 = 0,
    Tsd350 = 1,
    Tsp700 = 2,
  }
}
