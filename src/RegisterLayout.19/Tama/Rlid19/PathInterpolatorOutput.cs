namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  /// <summary>
  /// This structure contains the results of a path interpolator.
  /// </summary>
  /// <remarks>
  /// All members are readables. The map is used when the PID controller is active or the offline motion is executed.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PathInterpolatorOutput {
        
    /// <summary>
    /// Path position
    /// </summary>
    double Position
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
    }

    /// <summary>
    /// Path position (float)
    /// </summary>
    float PositionFloat
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
    }

    /// <summary>
    /// Path velocity (output of interpolator)
    /// </summary>
    float Velocity
    {
      [TamaRegisterLoad(Offset = 12u)]
      get;
    }

    /// <summary>
    /// Path acceleration (output of interpolator)
    /// </summary>
    float Acceleration
    {
      [TamaRegisterLoad(Offset = 16u)]
      get;
    }

    /// <summary>
    /// Path jerk (output of interpolator)
    /// </summary>
    float Jerk
    {
      [TamaRegisterLoad(Offset = 20u)]
      get;
    }
  }
}
