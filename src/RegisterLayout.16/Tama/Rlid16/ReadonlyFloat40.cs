namespace Melbenex.Tama.Rlid16 {
	using Melbenex.Tama.Registers;

  /// <summary>
  /// The layout of the 'Float_40' union.
  /// </summary>
  public interface ReadonlyFloat40 {

    /// <summary>
    /// Gets the member 'Float_32'.
    /// </summary>
    float Float32 {
      // This is the 8-byte value used for positions: a float at 0 and an int extension at 4. Both
      // parts are load-only.
      [TamaRegisterLoad(Offset = 0)]
      get;
    }

    /// <summary>
    /// Gets the member 'Ext'.
    /// </summary>
    int Extension {
      [TamaRegisterLoad(Offset = 4)]
      get;
    }

  }
}
