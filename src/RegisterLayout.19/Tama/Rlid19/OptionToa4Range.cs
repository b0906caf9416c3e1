namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  /// <summary>
  /// This enumeration specifies the range of an analog input of a TOA-4 module.
  /// </summary>
  /// <remarks>
  /// TOA-3 covers inputs only as needed by legacy options.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  public enum OptionToa4Range {
    
    /// <summary>
    /// ±10V  (optional level conversion, no scaling).
    /// </summary>
    Bipolar10V = 0x0,
    
    /// <summary>
    /// ±5V  (optional level conversion, no scaling).
    /// </summary>
    Bipolar5V = 0x1,
    
    /// <summary>
    /// ±2.5V (optional level conversion scaled to ±10V).
    /// </summary>
    Bipolar2V5 = 0x2,
  }
}
