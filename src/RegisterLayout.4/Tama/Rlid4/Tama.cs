namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

  /// <summary>
  /// The layout of the 'Tama' struct.
  /// </summary>
  public interface Tama {

    /// <summary>
    /// Gets the member 'Code_Memory'.
    /// </summary>
    ITamaArray<int> CodeMemory {
      // The code memory is 4000 ints of 4 bytes, which is exactly 16000 bytes. The state registers
      // therefore begin at 16000.
      [TamaRegisterComposite(Offset = 0, ShadowOffset = 0, Length = 4000)]
      get;
    }

    /// <summary>
    /// Gets the member 'Asynchronous_TAMA_virtual_machine_state'.
    /// </summary>
    TamaVirtualMachineState AsynchronousTamaVirtualMachineState {
      // The asynchronous block is four 4-byte registers at 16000 to 16012. Only Command and State
      // have setters.
      [TamaRegisterLoad(Offset = 16000)]
      get;
    }

    /// <summary>
    /// Gets or sets the member 'Asynchronous_Main_Command'.
    /// </summary>
    int AsynchronousMainCommand {
      [TamaRegisterLoad(Offset = 16004)]
      get;
      [TamaRegisterStore(Offset = 16004)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Asynchronous_Main_State'.
    /// </summary>
    int AsynchronousMainState {
      [TamaRegisterLoad(Offset = 16008)]
      get;
      [TamaRegisterStore(Offset = 16008)]
      set;
    }

    /// <summary>
    /// Gets the member 'Asynchronous_Stack_Offset'.
    /// </summary>
    int AsynchronousStackOffset {
      [TamaRegisterLoad(Offset = 16012)]
      get;
    }

    /// <summary>
    /// Gets the member 'Isochronous_TAMA_virtual_machine_state'.
    /// </summary>
    TamaVirtualMachineState IsochronousTamaVirtualMachineState {
      // The isochronous block repeats the asynchronous layout 16 bytes later, at 16016 to 16028.
      [TamaRegisterLoad(Offset = 16016)]
      get;
    }

    /// <summary>
    /// Gets or sets the member 'Isochronous_Main_Command'.
    /// </summary>
    int IsochronousMainCommand {
      [TamaRegisterLoad(Offset = 16020)]
      get;
      [TamaRegisterStore(Offset = 16020)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Isochronous_Main_State'.
    /// </summary>
    int IsochronousMainState {
      [TamaRegisterLoad(Offset = 16024)]
      get;
      [TamaRegisterStore(Offset = 16024)]
      set;
    }

    /// <summary>
    /// Gets the member 'Isochronous_Stack_Offset'.
    /// </summary>
    int IsochronousStackOffset {
      [TamaRegisterLoad(Offset = 16028)]
      get;
    }

    /// <summary>
    /// Gets the member 'Variables'.
    /// </summary>
    TamaVariables Variables {
      // The variables start after the two 16-byte blocks: 16000 + 2 × 16 = 16032.
      [TamaRegisterComposite(Offset = 16032, ShadowOffset = 16032)]
      get;
    }

  }
}
