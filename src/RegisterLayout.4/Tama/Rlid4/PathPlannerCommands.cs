namespace Melbenex.Tama.Rlid4 {
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

  /// <summary>
  /// The layout of the 'Path_Planner_Commands' struct.
  /// </summary>
  public interface PathPlannerCommands {

    /// <summary>
    /// Gets or sets the member 'CommitParameter'.
    /// </summary>
    bool CommitParameter {
      // The flag is a bool, but it still occupies a full 4-byte slot. That is why Command starts
      // at 4 and not 1.
      [TamaRegisterLoad(Offset = 0)]
      get;
      [TamaRegisterStore(Offset = 0)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Command'.
    /// </summary>
    PathPlannerCommand Command {
      // Enum-typed members are read and written at the same 4-byte width as the int members around
      // them.
      [TamaRegisterLoad(Offset = 4)]
      get;
      [TamaRegisterStore(Offset = 4)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Direction'.
    /// </summary>
    PathPlannerDirection Direction {
      [TamaRegisterLoad(Offset = 8)]
      get;
      [TamaRegisterStore(Offset = 8)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Execution_Option'.
    /// </summary>
    PathPlannerExecutionOption ExecutionOption {
      [TamaRegisterLoad(Offset = 12)]
      get;
      [TamaRegisterStore(Offset = 12)]
      set;
    }

    /// <summary>
    /// Gets the member 'Xnew'.
    /// </summary>
    Float40 Xnew {
      // The Float40 composite spans 8 bytes, from 16 to 23, which is why Vnew starts at 24. It has
      // no setter, so writes go through the Float40's own members.
      [TamaRegisterComposite(Offset = 16, ShadowOffset = 16)]
      get;
    }

    /// <summary>
    /// Gets or sets the member 'Vnew'.
    /// </summary>
    float Vnew {
      [TamaRegisterLoad(Offset = 24)]
      get;
      [TamaRegisterStore(Offset = 24)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Anew'.
    /// </summary>
    float Anew {
      [TamaRegisterLoad(Offset = 28)]
      get;
      [TamaRegisterStore(Offset = 28)]
      set;
    }

    /// <summary>
    /// Gets the member 'XnewCoupled'.
    /// </summary>
    Float40 XnewCoupled {
      // This is the coupled copy of the Xnew, Vnew, Anew group, 16 bytes later: 32, 40, 44 mirror
      // 16, 24, 28.
      [TamaRegisterComposite(Offset = 32, ShadowOffset = 32)]
      get;
    }

    /// <summary>
    /// Gets or sets the member 'VnewCoupled'.
    /// </summary>
    float VnewCoupled {
      [TamaRegisterLoad(Offset = 40)]
      get;
      [TamaRegisterStore(Offset = 40)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'AnewCoupled'.
    /// </summary>
    float AnewCoupled {
      [TamaRegisterLoad(Offset = 44)]
      get;
      [TamaRegisterStore(Offset = 44)]
      set;
    }

  }
}
