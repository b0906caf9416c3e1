namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama.Registers;

  /// <summary>
  /// The layout of the 'RCTt_Position_Translation' union.
  /// </summary>
  public interface RCTtPositionTranslation {

    /// <summary>
    /// Gets the member 'F_40_translation'.
    /// </summary>
    Float40 F40Translation {
      // F40Translation is an 8-byte value at 0 to 7. ModuloTranslation follows at 8.
      [TamaRegisterComposite(Offset = 0, ShadowOffset = 0)]
      get;
    }

    /// <summary>
    /// Gets the member 'Modulo_translation'.
    /// </summary>
    RCTtModuloTranslation ModuloTranslation {
      // The nested struct holds two ints, Counts at 8 and Ident at 12, counted from the start of
      // this layout.
      [TamaRegisterComposite(Offset = 8, ShadowOffset = 8)]
      get;
    }

  }
}
