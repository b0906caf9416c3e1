namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;

  /// <summary>
  /// This structure contains the results of a path planner.
  /// </summary>
  /// <remarks>
  /// All fields in this structure are readable. The mapping to read this structure is called registerLayout.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PathPlannerOutput {
        
    /// <summary>
    /// Shift value (position displacement) of the modulo offset (legacy)
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    double Shift
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
    }

    /// <summary>
    /// Path position
    /// </summary>
    double Position
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
    }

    /// <summary>
    /// Path position (float)
    /// </summary>
    float PositionFloat
    {
      [TamaRegisterLoad(Offset = 16u)]
      get;
    }

    /// <summary>
    /// Path velocity (output of interpolator)
    /// </summary>
    float Velocity
    {
      [TamaRegisterLoad(Offset = 20u)]
      get;
    }

    /// <summary>
    /// Path acceleration (output of interpolator)
    /// </summary>
    float Acceleration
    {
      [TamaRegisterLoad(Offset = 24u)]
      get;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    float JerkPad
    {
      [TamaRegisterLoad(Offset = 28u)]
      get;
    }

    /// <summary>
    /// End position when executing a motion command
    /// </summary>
    double EndPosition
    {
      [TamaRegisterLoad(Offset = 32u)]
      get;
    }

    /// <summary>
    /// End position (float) when executing a motion command
    /// </summary>
    float EndPositionFloat
    {
      [TamaRegisterLoad(Offset = 40u)]
      get;
    }

    /// <summary>
    /// Number of invalid samples processed by the path planner
    /// </summary>
    int StreamGapCount
    {
      [TamaRegisterLoad(Offset = 44u)]
      get;
    }

    /// <summary>
    /// Stream data rate (samples/s)
    /// </summary>
    float StreamRate
    {
      [TamaRegisterLoad(Offset = 48u)]
      get;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    float StreamTime
    {
      [TamaRegisterLoad(Offset = 52u)]
      get;
    }

    /// <summary>
    /// Signals related to modulo coordinates (legacy, not recommended)
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    ModuloSignals Modulo
    {
      [TamaRegisterComposite(Offset = 56u, ShadowOffset = 56u)]
      get;
    }

    /// <summary>
    /// Stream data rate in samples/s (legacy, not recommended)
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    int StreamRate2
    {
      [TamaRegisterLoad(Offset = 72u)]
      get;
    }

    /// <summary>
    /// True if command has been executed
    /// </summary>
    bool Done
    {
      [TamaRegisterLoad(Offset = 76u)]
      get;
    }
  }
}
