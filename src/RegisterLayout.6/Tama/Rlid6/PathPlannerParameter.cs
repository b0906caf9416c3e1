using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid6 {
  /// <summary>
  /// The layout of the 'Path_Planner_Parameter' struct.
  /// </summary>
  public interface PathPlannerParameter {

    /// <summary>
    /// Gets or sets the member 'Modulo_Position_Minimum'.
    /// </summary>
    float ModuloPositionMinimum {
      // Offsets are byte offsets relative to the start of this struct. Each float takes 4 bytes,
      // so the eight members fill offsets 0 to 31 (32 bytes). A load and a store on the same
      // member must use the same offset, or a read-back will not see what was written.
      [TamaRegisterLoad(Offset = 0)]
      get;
      [TamaRegisterStore(Offset = 0)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Modulo_Position_Maximum'.
    /// </summary>
    float ModuloPositionMaximum {
      // Sits directly after ModuloPositionMinimum at 0 + 4 bytes. Moving either bound shifts every
      // later member.
      [TamaRegisterLoad(Offset = 4)]
      get;
      [TamaRegisterStore(Offset = 4)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'VelocityMaximum'.
    /// </summary>
    float VelocityMaximum {
      // Every member from here on is 4 bytes past the previous one (8, 12, 16, 20, 24, 28).
      // Inserting a member means renumbering all the ones after it.
      [TamaRegisterLoad(Offset = 8)]
      get;
      [TamaRegisterStore(Offset = 8)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'AccelerationMaximum'.
    /// </summary>
    float AccelerationMaximum {
      [TamaRegisterLoad(Offset = 12)]
      get;
      [TamaRegisterStore(Offset = 12)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'DecelerationMaximum'.
    /// </summary>
    float DecelerationMaximum {
      [TamaRegisterLoad(Offset = 16)]
      get;
      [TamaRegisterStore(Offset = 16)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'EmergencyDeceleration'.
    /// </summary>
    float EmergencyDeceleration {
      [TamaRegisterLoad(Offset = 20)]
      get;
      [TamaRegisterStore(Offset = 20)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'JerkMaximum'.
    /// </summary>
    float JerkMaximum {
      [TamaRegisterLoad(Offset = 24)]
      get;
      [TamaRegisterStore(Offset = 24)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'DynamicReductionFactor'.
    /// </summary>
    float DynamicReductionFactor {
      // This is the last member, at 28, so the struct ends at 32 bytes.
      [TamaRegisterLoad(Offset = 28)]
      get;
      [TamaRegisterStore(Offset = 28)]
      set;
    }

  }
}
