namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama.Registers;

  /// <summary>
  /// The layout of the 'Position_Controller_Parameter' struct.
  /// </summary>
  public interface PositionControllerParameter {

    /// <summary>
    /// Gets or sets the member 'KR'.
    /// </summary>
    float Kr {
      // The eleven scalar gains and limits occupy 0 to 43 in 4-byte steps. The filter array starts
      // right after, at 44.
      [TamaRegisterLoad(Offset = 0)]
      get;
      [TamaRegisterStore(Offset = 0)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'TN'.
    /// </summary>
    float Tn {
      [TamaRegisterLoad(Offset = 4)]
      get;
      [TamaRegisterStore(Offset = 4)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'TV'.
    /// </summary>
    float Tv {
      [TamaRegisterLoad(Offset = 8)]
      get;
      [TamaRegisterStore(Offset = 8)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'T1'.
    /// </summary>
    float T1 {
      [TamaRegisterLoad(Offset = 12)]
      get;
      [TamaRegisterStore(Offset = 12)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Position_Error_Limit'.
    /// </summary>
    float PositionErrorLimit {
      [TamaRegisterLoad(Offset = 16)]
      get;
      [TamaRegisterStore(Offset = 16)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Integrator_Output_Limit'.
    /// </summary>
    float IntegratorOutputLimit {
      [TamaRegisterLoad(Offset = 20)]
      get;
      [TamaRegisterStore(Offset = 20)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Tdelay'.
    /// </summary>
    float Tdelay {
      [TamaRegisterLoad(Offset = 24)]
      get;
      [TamaRegisterStore(Offset = 24)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Ffx'.
    /// </summary>
    float Ffx {
      [TamaRegisterLoad(Offset = 28)]
      get;
      [TamaRegisterStore(Offset = 28)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Ffv'.
    /// </summary>
    float Ffv {
      [TamaRegisterLoad(Offset = 32)]
      get;
      [TamaRegisterStore(Offset = 32)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Ffa'.
    /// </summary>
    float Ffa {
      [TamaRegisterLoad(Offset = 36)]
      get;
      [TamaRegisterStore(Offset = 36)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Ffx_Offset'.
    /// </summary>
    float FfxOffset {
      [TamaRegisterLoad(Offset = 40)]
      get;
      [TamaRegisterStore(Offset = 40)]
      set;
    }

    /// <summary>
    /// Gets the member 'Filters[0]'.
    /// </summary>
    BiquadFilter Filters_0 {
      // The filter entries are 20 bytes apart (44, 64, 84, 104, 124), so each BiquadFilter is
      // taken to span 20 bytes. Filters_4 ends at 124 + 20 = 144.
      [TamaRegisterComposite(Offset = 44, ShadowOffset = 44)]
      get;
    }

    /// <summary>
    /// Gets the member 'Filters[1]'.
    /// </summary>
    BiquadFilter Filters_1 {
      [TamaRegisterComposite(Offset = 64, ShadowOffset = 64)]
      get;
    }

    /// <summary>
    /// Gets the member 'Filters[2]'.
    /// </summary>
    BiquadFilter Filters_2 {
      [TamaRegisterComposite(Offset = 84, ShadowOffset = 84)]
      get;
    }

    /// <summary>
    /// Gets the member 'Filters[3]'.
    /// </summary>
    BiquadFilter Filters_3 {
      [TamaRegisterComposite(Offset = 104, ShadowOffset = 104)]
      get;
    }

    /// <summary>
    /// Gets the member 'Filters[4]'.
    /// </summary>
    BiquadFilter Filters_4 {
      // This is the last array element. Changing the filter size or count moves OutputLimit.
      [TamaRegisterComposite(Offset = 124, ShadowOffset = 124)]
      get;
    }

    /// <summary>
    /// Gets or sets the member 'Output_Limit'.
    /// </summary>
    float OutputLimit {
      // OutputLimit sits immediately after the five filters: 44 + 5 × 20 = 144.
      [TamaRegisterLoad(Offset = 144)]
      get;
      [TamaRegisterStore(Offset = 144)]
      set;
    }

  }
}
