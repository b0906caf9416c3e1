namespace Melbenex.Tama.Rlid19 {

  using System;
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;

  /// <summary>
  /// This structure collects and structures all information for configuration and control of the position latch function.
  /// </summary>
  /// <remarks>
  /// A structure needs to be instantiated for each instance, that is, for each controller, and holds the signals and parameters.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PositionLatchCommands {
        
    /// <summary>
    /// Enables position latch
    /// </summary>
    bool Enable
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
      [TamaRegisterStore(Offset = 0u)]
      set;
    }

    /// <summary>
    /// Determines trigger source of the position latch
    /// </summary>
    PositionLatchSource Source
    {
      [TamaRegisterLoad(Offset = 4u)]
      get;
      [TamaRegisterStore(Offset = 4u)]
      set;
    }

    /// <summary>
    /// Determines trigger type of the position latch
    /// </summary>
    PositionLatchType Type
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
      [TamaRegisterStore(Offset = 8u)]
      set;
    }

    /// <summary>
    /// Takes the global position latch signal into consideration on trigger
    /// </summary>
    PositionLatchGlobal Global
    {
      [TamaRegisterLoad(Offset = 12u)]
      get;
      [TamaRegisterStore(Offset = 12u)]
      set;
    }

    float PositionErrorThreshold
    {
      [TamaRegisterLoad(Offset = 16u)]
      get;
      [TamaRegisterStore(Offset = 16u)]
      set;
    }

    float CurrentThreshold
    {
      [TamaRegisterLoad(Offset = 20u)]
      get;
      [TamaRegisterStore(Offset = 20u)]
      set;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    float Pad
    {
      [TamaRegisterLoad(Offset = 24u)]
      get;
    }

    bool ForcedTrigger
    {
      [TamaRegisterLoad(Offset = 28u)]
      get;
      [TamaRegisterStore(Offset = 28u)]
      set;
    }
  }
}
