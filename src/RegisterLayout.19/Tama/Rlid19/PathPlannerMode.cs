namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  /// <summary>
  /// This enumeration specifies the mode of the path planner, which determines the mode of the motion commands.
  /// </summary>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  public enum PathPlannerMode {
    
    /// <summary>
    /// Standard
    /// </summary>
    /// <remarks>
    /// NOTICE: not to be used as path planner mode for a drive profile.
    /// </remarks>
    Standard = 0x0,
    
    /// <summary>
    /// Legacy compatibility mode for dyn3 block
    /// </summary>
    /// <remarks>
    /// NOTICE: not to be used as path planner mode for a drive profile.
    /// </remarks>
    Legacy = 0x1,
    
    /// <summary>
    /// Coordinate transformation
    /// In this mode, the injected signals can be ignored by using the command PlanMove, whereas the stream signals (X, V, A) are always active.
    /// </summary>
    Transformation = 0x2,
  }
}
