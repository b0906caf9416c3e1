namespace Melbenex.Tama.Rlid19 {
  using System;
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  [GeneratedCode("RegistersToTama.xsl", "24974")]
  public interface DigitalEncoderSignals {

    /// <summary>Position offset [-]</summary>
    Double PersistencyPositionOffset { [TamaRegisterLoad(Offset = 0)] get; }

    /// <summary>Commutation offset [-]</summary>
    Single PersistencyCommutationOffset { [TamaRegisterLoad(Offset = 8)] get; }

    /// <summary>OEM debug info [-]</summary>
    Int32 DebugInfo { [TamaRegisterLoad(Offset = 12)] get; }

    Boolean Rotational { [TamaRegisterLoad(Offset = 16)] get; }

    /// <summary>Tria-Link ticks between two measurements [-]</summary>
    Int32 Downsampling { [TamaRegisterLoad(Offset = 20)] get; }

    Double Position { [TamaRegisterLoad(Offset = 24)] get; }

    /// <summary>Position per count scale [-]</summary>
    Double Resolution { [TamaRegisterLoad(Offset = 32)] get; }

    /// <summary>Digital position of either axis [Counts]</summary>
    Double CountsExt { [TamaRegisterLoad(Offset = 40)] get; }

    /// <summary>Digital position [Counts]</summary>
    Int64 Counts { [TamaRegisterLoad(Offset = 48)] get; }
  }
}
