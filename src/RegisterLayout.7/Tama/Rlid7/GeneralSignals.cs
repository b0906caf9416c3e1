namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Signal Interface.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface GeneralSignals {
        
        /// <summary>
        /// Merged States.
        /// </summary>
        int MergedStates {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// Merged Errors.
        /// </summary>
        int MergedErrors {
            [TamaRegisterLoad(Offset=4)]
            get;
        }

        /// <summary>
        /// Firmware State.
        /// </summary>
        DeviceState DriveState {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Top firmware error.
        /// </summary>
        DeviceErrorIdentification DriveError {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// Instruction from TAM to the firmware.
        /// </summary>
        int TamRequest {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// Timestamp the execution of the last command.
        /// </summary>
        uint CommandTimestamp {
            [TamaRegisterLoad(Offset=20)]
            get;
        }

        /// <summary>
        /// Bits read at digital inputs.
        /// </summary>
        int InputBits {
            [TamaRegisterLoad(Offset=24)]
            get;
        }

        /// <summary>
        /// Bits computed by supervision.
        /// </summary>
        int Supervision {
            [TamaRegisterLoad(Offset=28)]
            get;
        }

        /// <summary>
        /// Actual value of the power-bridge DC-link voltage.
        /// </summary>
        float ActualBridgeVoltage {
            [TamaRegisterLoad(Offset=32)]
            get;
        }

        /// <summary>
        /// Switch states.
        /// </summary>
        ITamaReadOnlyArray<int> SwitchStates {
            [TamaRegisterComposite(Offset=36, ShadowOffset=36, Length=7)]
            get;
        }

        /// <summary>
        /// Switch times.
        /// </summary>
        ITamaReadOnlyArray<int> SwitchTimes {
            [TamaRegisterComposite(Offset=64, ShadowOffset=64, Length=7)]
            get;
        }

        /// <summary>
        /// Timestamp received from the TriaLink interface periphery.
        /// </summary>
        uint TriaLinkTimestamp {
            [TamaRegisterLoad(Offset=92)]
            get;
        }
        
        GeneralPurposeSignals GeneralTest {
            [TamaRegisterComposite(Offset=96, ShadowOffset=96)]
            get;
        }
        }
}
