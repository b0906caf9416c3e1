namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama.Registers;

  /// <summary>
  /// The layout of the 'RCTt_Modulo_Translation' struct.
  /// </summary>
  public interface RCTtModuloTranslation {

    /// <summary>
    /// Gets the member 'Counts'.
    /// </summary>
    int Counts {
      // Both members are load-only ints, 4 bytes each. Offsets are relative to where the enclosing
      // layout places this struct.
      [TamaRegisterLoad(Offset = 0)]
      get;
    }

    /// <summary>
    /// Gets the member 'Ident'.
    /// </summary>
    int Ident {
      [TamaRegisterLoad(Offset = 4)]
      get;
    }

  }
}
