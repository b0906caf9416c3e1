namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;

  /// <summary>
  /// This structure contains the control bits of the drive-specific part of the drive control word.
  /// </summary>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PositionControllerCommands {
        
    /// <summary>
    /// If True, parameters get updated in the CommitControl module.
    /// </summary>
    bool CommitParameter
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
      [TamaRegisterStore(Offset = 0u)]
      set;
    }

    /// <summary>
    /// Active controller (false = electrically disabled)
    /// </summary>
    bool Active
    {
      [TamaRegisterLoad(Offset = 4u)]
      get;
      [TamaRegisterStore(Offset = 4u)]
      set;
    }

    /// <summary>
    /// Indicates reference presence on primary feedback sensor
    /// </summary>
    bool ReferenceDone
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
      [TamaRegisterStore(Offset = 8u)]
      set;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    float Pad
    {
      [TamaRegisterLoad(Offset = 12u)]
      get;
    }

    /// <summary>
    /// Resets the multi-turn-encoder bits of the position sensors at next electrical start
    /// </summary>
    EncoderCommands Encoders_0
    {
      [TamaRegisterComposite(Offset = 16u, ShadowOffset = 16u)]
      get;
    }

    /// <summary>
    /// Resets the multi-turn-encoder bits of the position sensors at next electrical start
    /// </summary>
    EncoderCommands Encoders_1
    {
      [TamaRegisterComposite(Offset = 24u, ShadowOffset = 24u)]
      get;
    }

    /// <summary>
    /// Commands of the position latch of the local standard position encoder, which is also used as primary position controller feedback.
    /// </summary>
    PositionLatchCommands PositionLatchStandard
    {
      [TamaRegisterComposite(Offset = 32u, ShadowOffset = 32u)]
      get;
    }

    /// <summary>
    /// Commands of the position latch of the option position encoder.
    /// </summary>
    /// <remarks>
    /// A faster option position encoder can substitute the standard encoder, which is usually an EnDat encoders.
    /// </remarks>
    PositionLatchCommands PositionLatchOption
    {
      [TamaRegisterComposite(Offset = 64u, ShadowOffset = 64u)]
      get;
    }

    /// <summary>
    /// Commands of the touch probe
    /// </summary>
    TouchProbeCommands TouchProbe
    {
      [TamaRegisterComposite(Offset = 96u, ShadowOffset = 96u)]
      get;
    }
  }
}
