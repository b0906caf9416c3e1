namespace Melbenex.Tama.Rlid16 {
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
      [TamaRegisterComposite(Offset = 0, ShadowOffset = 0, Length = 2000)]
      get;
    }

    /// <summary>
    /// Gets the member 'Asynchronous_TAMA_virtual_machine_state'.
    /// </summary>
    TamaVirtualMachineState AsynchronousTamaVirtualMachineState {
      // The asynchronous block is four 4-byte registers at 16000 to 16012. Only Command and State
      // have setters.
      [TamaRegisterLoad(Offset = 8000)]
      get;
    }

    /// <summary>
    /// Gets or sets the member 'Asynchronous_Main_Command'.
    /// </summary>
    int AsynchronousMainCommand {
      [TamaRegisterLoad(Offset = 8004)]
      get;
      [TamaRegisterStore(Offset = 8004)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Asynchronous_Main_State'.
    /// </summary>
    int AsynchronousMainState {
      [TamaRegisterLoad(Offset = 8008)]
      get;
      [TamaRegisterStore(Offset = 8008)]
      set;
    }

    /// <summary>
    /// Gets the member 'Asynchronous_Stack_Offset'.
    /// </summary>
    int AsynchronousStackOffset {
      [TamaRegisterLoad(Offset = 8012)]
      get;
    }

    /// <summary>
    /// Gets the member 'Isochronous_TAMA_virtual_machine_state'.
    /// </summary>
    TamaVirtualMachineState IsochronousTamaVirtualMachineState {
      // The isochronous block repeats the asynchronous layout 16 bytes later, at 16016 to 16028.
      [TamaRegisterLoad(Offset = 8016)]
      get;
    }

    /// <summary>
    /// Gets or sets the member 'Isochronous_Main_Command'.
    /// </summary>
    int IsochronousMainCommand {
      [TamaRegisterLoad(Offset = 8020)]
      get;
      [TamaRegisterStore(Offset = 8020)]
      set;
    }

    /// <summary>
    /// Gets or sets the member 'Isochronous_Main_State'.
    /// </summary>
    int IsochronousMainState {
      [TamaRegisterLoad(Offset = 8024)]
      get;
      [TamaRegisterStore(Offset = 8024)]
      set;
    }

    /// <summary>
    /// Gets the member 'Isochronous_Stack_Offset'.
    /// </summary>
    int IsochronousStackOffset {
      [TamaRegisterLoad(Offset = 8028)]
      get;
    }

    /// <summary>
    /// Gets the member 'Variables'.
    /// </summary>
    TamaVariables Variables {
      // The variables start after the two 16-byte blocks: 16000 + 2 × 16 = 16032.
      [TamaRegisterComposite(Offset = 8032, ShadowOffset = 8032)]
      get;
    }

  }
}
