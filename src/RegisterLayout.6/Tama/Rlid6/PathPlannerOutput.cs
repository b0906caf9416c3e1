using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid6 {
  /// <summary>
  /// The layout of the 'Path_Planner_Output' struct.
  /// </summary>
  public interface PathPlannerOutput {

    /// <summary>
    /// Gets the member 'Position'.
    /// </summary>
    ReadonlyFloat40 Position {
      // The output block is read-only: no member here has a store attribute. Position takes 8
      // bytes (Float32 at 0, Extension at 4), so Velocity starts at 8.
      [TamaRegisterComposite(Offset = 0, ShadowOffset = 0)]
      get;
    }

    /// <summary>
    /// Gets the member 'Velocity'.
    /// </summary>
    float Velocity {
      [TamaRegisterLoad(Offset = 8)]
      get;
    }

    /// <summary>
    /// Gets the member 'Acceleration'.
    /// </summary>
    float Acceleration {
      [TamaRegisterLoad(Offset = 12)]
      get;
    }

    /// <summary>
    /// Gets the member 'End_Position'.
    /// </summary>
    ReadonlyFloat40 EndPosition {
      // EndPosition occupies 16 to 23, which places PathValuesTimestamp at 24 and Done at 28.
      [TamaRegisterComposite(Offset = 16, ShadowOffset = 16)]
      get;
    }

    /// <summary>
    /// Gets the member 'Path_Values_Timestamp'.
    /// </summary>
    uint PathValuesTimestamp {
      [TamaRegisterLoad(Offset = 24)]
      get;
    }

    /// <summary>
    /// Gets the member 'Done'.
    /// </summary>
    bool Done {
      [TamaRegisterLoad(Offset = 28)]
      get;
    }

  }
}
