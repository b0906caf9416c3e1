namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  /// <summary>
  /// This structure describes a set of a position and its first two derivatives.
  /// </summary>
  /// <remarks>
  /// This structure is used for commands of the path planner.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PathPlannerTripplet {
        
    /// <summary>
    /// Position
    /// </summary>
    double Position
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
      [TamaRegisterStore(Offset = 0u)]
      set;
    }

    /// <summary>
    /// Velocity
    /// </summary>
    float Velocity
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
      [TamaRegisterStore(Offset = 8u)]
      set;
    }

    /// <summary>
    /// Acceleration
    /// </summary>
    float Acceleration
    {
      [TamaRegisterLoad(Offset = 12u)]
      get;
      [TamaRegisterStore(Offset = 12u)]
      set;
    }
  }
}
