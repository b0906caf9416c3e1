namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tam.Registers;
	using Melbenex.Tama.Registers;

  /// <summary>
  /// The layout of the 'Position_Controller_Test_Signal_Commands' struct.
  /// </summary>
  public interface PositionControllerTestSignalCommands {

    /// <summary>
    /// Gets or sets the member 'Command'.
    /// </summary>
    PositionControllerTestSignalCommand Command {
      // Offsets here are relative to this struct, which PositionControllerCommands places at
      // offset 4.
      [TamaRegisterLoad(Offset = 0)]
      get;
      [TamaRegisterStore(Offset = 0)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Frequency_0'.
    /// </summary>
    float Frequency0 {
      [TamaRegisterLoad(Offset = 4)]
      get;
      [TamaRegisterStore(Offset = 4)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Frequency_1'.
    /// </summary>
    float Frequency1 {
      [TamaRegisterLoad(Offset = 8)]
      get;
      [TamaRegisterStore(Offset = 8)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Amplitude'.
    /// </summary>
    float Amplitude {
      [TamaRegisterLoad(Offset = 12)]
      get;
      [TamaRegisterStore(Offset = 12)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Sine_signal'.
    /// </summary>
    bool SineSignal {
      // Bool flags use 4-byte slots here too: SineSignal at 16, AddToOutput at 20.
      [TamaRegisterLoad(Offset = 16)]
      get;
      [TamaRegisterStore(Offset = 16)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Add_to_Output'.
    /// </summary>
    bool AddToOutput {
      [TamaRegisterLoad(Offset = 20)]
      get;
      [TamaRegisterStore(Offset = 20)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Duration'.
    /// </summary>
    int Duration {
      // Duration is an int, not a float like the frequencies and amplitude. It is the last member,
      // so the struct spans 28 bytes.
      [TamaRegisterLoad(Offset = 24)]
      get;
      [TamaRegisterStore(Offset = 24)]
      set;
    }

  }
}
