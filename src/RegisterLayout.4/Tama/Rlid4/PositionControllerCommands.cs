namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama.Registers;

  /// <summary>
  /// The layout of the 'Position_Controller_Commands' struct.
  /// </summary>
  public interface PositionControllerCommands {

    /// <summary>
    /// Gets or sets the member 'CommitParameter'.
    /// </summary>
    bool CommitParameter {
      [TamaRegisterLoad(Offset = 0)]
      get;
      [TamaRegisterStore(Offset = 0)]
      set;
    }

    /// <summary>
    /// Gets the member 'Test_signal'.
    /// </summary>
    PositionControllerTestSignalCommands TestSignal {
      // The nested test-signal struct starts 4 bytes in, right after CommitParameter. Its own
      // offsets are counted from here, so its Command sits at absolute 4 and its Duration at 4 +
      // 24 = 28.
      [TamaRegisterComposite(Offset = 4, ShadowOffset = 4)]
      get;
    }

  }
}
