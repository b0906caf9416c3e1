namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  /// <summary>
  /// This enumeration specifies the range of an analog input or output of a TOA-4 module.
  /// </summary>
  /// <remarks>
  /// Applicable for both ANs and AOs.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  public enum OptionToa3Range {
    
    /// <summary>
    /// Output to 0V or input off.
    /// </summary>
    Off = 0x0,
    
    /// <summary>
    /// ±5V input scaled to ±10V or output without scaling.
    /// </summary>
    /// <remarks>
    /// Scaled at an input from ±5V to ±10V, not scaled at an output.
    /// NOTICE: not supported by a TOA-4.
    /// </remarks>
    Unipolar5V = 0x1,
    
    /// <summary>
    /// ±10V input/output without scaling.
    /// </summary>
    /// <remarks>
    /// Not scaled at a TOA-4, TOA-3 only.
    /// </remarks>
    Unipolar10V = 0x2,
    
    /// <summary>
    /// ±10V maxim output value due to heatsinking (TOA-3 only).
    /// </summary>
    /// <remarks>
    /// Not scaled at TOA-3 module for output only.
    /// NOTICE: not supported by a TOA-4.
    /// </remarks>
    Unipolar10V8 = 0x3,
    
    /// <summary>
    /// ±5V input scaled to ±10V or output scaled to ±10V.
    /// </summary>
    /// <remarks>
    /// Not scaled at a TOA-4 and is scaled for a TOA-3 for both input and output.
    /// </remarks>
    Bipolar5V = 0x4,
    
    /// <summary>
    /// ±10V input/output without scaling.
    /// </summary>
    /// <remarks>
    /// Not scaled at TOA-3 module for input and output.
    /// </remarks>
    Bipolar10V = 0x5,
    
    /// <summary>
    /// ±10V maximum output value due to heatsinking (TOA-3 only).
    /// NOTICE: not supported by a TOA-4.
    /// </summary>
    Bipolar10V8 = 0x6,
  }
}
