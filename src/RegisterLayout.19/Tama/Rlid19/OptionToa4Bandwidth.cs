namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  /// <summary>
  /// This enumeration specifies the frequency band of the analog inputs of a TOA-4 module.
  /// </summary>
  /// <remarks>
  /// This option does not apply to Analog Inputs of the RLC or RLM module and it does not apply to a TOA-3 module.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  public enum OptionToa4Bandwidth {
    
    /// <summary>
    /// 100kHz bandwidth
    /// </summary>
    Bandwidth100kHz = 0x0,
    
    /// <summary>
    /// 50kHz bandwidth
    /// </summary>
    Bandwidth50kHz = 0x1,
    
    /// <summary>
    /// 20kHz bandwidth
    /// </summary>
    Bandwidth20kHz = 0x2,
    
    /// <summary>
    /// 10kHz bandwidth
    /// </summary>
    Bandwidth10kHz = 0x3,
    
    /// <summary>
    /// 5kHz bandwidth
    /// </summary>
    Bandwidth5kHz = 0x4,
    
    /// <summary>
    /// 2kHz bandwidth
    /// </summary>
    Bandwidth2kHz = 0x5,
    
    /// <summary>
    /// 1kHz bandwidth
    /// </summary>
    Bandwidth1kHz = 0x6,
    
    /// <summary>
    /// 500Hz bandwidth
    /// </summary>
    Bandwidth500Hz = 0x7,
  }
}
