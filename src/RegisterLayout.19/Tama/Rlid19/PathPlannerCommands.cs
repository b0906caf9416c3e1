namespace Melbenex.Tama.Rlid19 {
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;
  using System.ComponentModel;
  using Melbenex.TriaLink;

  /// <summary>
  /// This structure contains commands for a drive control word.
  /// </summary>
  /// <remarks>
  /// All commands are write-only.
  /// </remarks>
  [GeneratedCode("RegistersToTama.xsl","24974")]
  
    public interface PathPlannerCommands {
        
    /// <summary>
    /// If True, parameters are updated in the CommitControl module.
    /// </summary>
    bool CommitParameter
    {
      [TamaRegisterLoad(Offset = 0u)]
      get;
      [TamaRegisterStore(Offset = 0u)]
      set;
    }

    /// <summary>
    /// Path planner command
    /// </summary>
    PathPlannerCommand Command
    {
      [TamaRegisterLoad(Offset = 4u)]
      get;
      [TamaRegisterStore(Offset = 4u)]
      set;
    }

    /// <summary>
    /// Path planner direction
    /// </summary>
    PathPlannerDirection Direction
    {
      [TamaRegisterLoad(Offset = 8u)]
      get;
      [TamaRegisterStore(Offset = 8u)]
      set;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    PathPlannerExecutionOption ExecutionOption
    {
      [TamaRegisterLoad(Offset = 12u)]
      get;
    }

    /// <summary>
    /// Target position
    /// </summary>
    double Xnew
    {
      [TamaRegisterLoad(Offset = 16u)]
      get;
      [TamaRegisterStore(Offset = 16u)]
      set;
    }

    /// <summary>
    /// Position 2, used for the intermediate point in a three-point profile and in the second path
    /// </summary>
    double Xnew2
    {
      [TamaRegisterLoad(Offset = 24u)]
      get;
      [TamaRegisterStore(Offset = 24u)]
      set;
    }

    /// <summary>
    /// Target velocity (applicable to the standard interpoator mode only)
    /// </summary>
    float Vnew
    {
      [TamaRegisterLoad(Offset = 32u)]
      get;
      [TamaRegisterStore(Offset = 32u)]
      set;
    }

    /// <summary>
    /// Target acceleration (applicable to the standard interpoator mode only)
    /// </summary>
    float Anew
    {
      [TamaRegisterLoad(Offset = 36u)]
      get;
      [TamaRegisterStore(Offset = 36u)]
      set;
    }

    /// <summary>
    /// Stream input (from a master, the gateway, or on-drive user code) (position)
    /// </summary>
    double StreamX
    {
      [TamaRegisterLoad(Offset = 40u)]
      get;
      [TamaRegisterStore(Offset = 40u)]
      set;
    }

    /// <summary>
    /// Stream input (from a master, the gateway, or on-drive user code) (velocity)
    /// </summary>
    float StreamV
    {
      [TamaRegisterLoad(Offset = 48u)]
      get;
      [TamaRegisterStore(Offset = 48u)]
      set;
    }

    /// <summary>
    /// Stream input (from a master, the gateway, or on-drive user code) (acceleration)
    /// </summary>
    float StreamA
    {
      [TamaRegisterLoad(Offset = 52u)]
      get;
      [TamaRegisterStore(Offset = 52u)]
      set;
    }

    /// <summary>
    /// Path planner injected position
    /// </summary>
    double InjectedX
    {
      [TamaRegisterLoad(Offset = 56u)]
      get;
      [TamaRegisterStore(Offset = 56u)]
      set;
    }

    /// <summary>
    /// Path planner injected velocity
    /// </summary>
    float InjectedV
    {
      [TamaRegisterLoad(Offset = 64u)]
      get;
      [TamaRegisterStore(Offset = 64u)]
      set;
    }

    /// <summary>
    /// Path planner injected acceleration
    /// </summary>
    float InjectedA
    {
      [TamaRegisterLoad(Offset = 68u)]
      get;
      [TamaRegisterStore(Offset = 68u)]
      set;
    }

    /// <summary>
    /// Position to use in case of a stream loss by the interpolator
    /// </summary>
    double StreamLossPosition
    {
      [TamaRegisterLoad(Offset = 72u)]
      get;
      [TamaRegisterStore(Offset = 72u)]
      set;
    }

    /// <summary>
    /// Time stamp resynchronizes the stream interpoator with the stream source.
    /// </summary>
    uint StreamTimestamp
    {
      [TamaRegisterLoad(Offset = 80u)]
      get;
      [TamaRegisterStore(Offset = 80u)]
      set;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    int Pad
    {
      [TamaRegisterLoad(Offset = 84u)]
      get;
    }
  }
}
