namespace Melbenex.Tama.Rlid19 {

  using System;
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;

  /// <summary>
  /// This structure contains parameters for the option module.
  /// </summary>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface OptionModuleParameter {
        
    /// <summary>
    /// Array of measurement ranges of the analog inputs
    /// </summary>
    /// <remarks>
    /// AN1 to AN8
    /// </remarks>
    Melbenex.Tama.Registers.ITamaArray<OptionToa4Range> AN_Range
    {
      [TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u, Length = 8)]
      get;
    }

    /// <summary>
    /// Array of amplification factors of the analog inputs
    /// </summary>
    Melbenex.Tama.Registers.ITamaArray<float> AN_Gain
    {
      [TamaRegisterComposite(Offset = 32u, ShadowOffset = 32u, Length = 8)]
      get;
    }

    /// <summary>
    /// Frequency band of the analog inputs AN1..AN8 (applicable to TOA-4 only)
    /// </summary>
    /// <remarks>
    /// All channels on a TOA-4 are simulaneously sampled by an ADC on the Option Module and filtered with an FIR filter.
    /// NOTICE: not part of Drive Profile!
    /// </remarks>
    OptionToa4Bandwidth AN_FirFilterFpga
    {
      [TamaRegisterLoad(Offset = 64u)]
      get;
      [TamaRegisterStore(Offset = 64u)]
      set;
    }
  
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Gap
    {
      [TamaRegisterLoad(Offset = 68u)]
      get;
    }

    /// <summary>
    /// Array of measurement ranges of the analog outputs
    /// </summary>
    /// <remarks>
    /// AO1 to AO4
    /// </remarks>
    Melbenex.Tama.Registers.ITamaArray<OptionToa3Range> AO_Range
    {
      [TamaRegisterComposite(Offset = 72u, ShadowOffset = 72u, Length = 4)]
      get;
    }

    /// <summary>
    /// Array of amplification factors of the analog outputs
    /// </summary>
    Melbenex.Tama.Registers.ITamaArray<float> AO_Gain
    {
      [TamaRegisterComposite(Offset = 88u, ShadowOffset = 88u, Length = 4)]
      get;
    }
  }
}
