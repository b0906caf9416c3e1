namespace Melbenex.Tama.Rlid19 {
  using System;
  using System.CodeDom.Compiler;
  using Melbenex.Tama.Registers;

  [GeneratedCode("RegistersToTama.xsl", "24974")]
  public interface GeneralInternalSignalsMonitorsMix2 {

    /// <summary>Temperature monitoring of PA switches [-]</summary>
    Int32 TcMonitor { [TamaRegisterLoad(Offset = 0)] get; }

    /// <summary>Current monitoring of H-bridge in amps [-]</summary>
    Single BridgeMonitor { [TamaRegisterLoad(Offset = 4)] get; }

    /// <summary>Digital I/O monitoring [-]</summary>
    Int32 DigIoMonitor { [TamaRegisterLoad(Offset = 8)] get; }

    /// <summary>Reserved for safety module [-]</summary>
    Int32 SafetyMonitorA { [TamaRegisterLoad(Offset = 12)] get; }

    /// <summary>Reserved for safety module [-]</summary>
    Int32 SafetyMonitorB { [TamaRegisterLoad(Offset = 16)] get; }

    /// <summary>Observation option A [-]</summary>
    Single OptionModuleA { [TamaRegisterLoad(Offset = 20)] get; }

    /// <summary>Observation option B [-]</summary>
    Single OptionModuleB { [TamaRegisterLoad(Offset = 24)] get; }

    /// <summary>Motor temperature [K]</summary>
    Int32 MotorTemperature { [TamaRegisterLoad(Offset = 28)] get; }
  }
}
