namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Command Interface.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface GeneralCommands {
        
        /// <summary>
        /// Writing a 'true' to the command will transfer all parameter values (currently in ram)
        /// to eprom; be ready to store.
        /// </summary>
        bool CommitParameter {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }

        /// <summary>
        /// Instruction from TAM to the firmware.
        /// </summary>
        int TamRequest {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }

        /// <summary>
        /// Event word.
        /// </summary>
        DeviceEvent Event {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Additional event data.
        /// </summary>
        int EventParameter {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// Gets a value indicating whether the power bridge is shutdown while enabled.
        /// </summary>
        bool PowerBridgeShutdown {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// Writing of '1' sets the external digital output 1.
        /// </summary>
        bool Output1 {
            [TamaRegisterLoad(Offset=20)]
            get;
            [TamaRegisterStore(Offset=20)]
            set;
        }

        /// <summary>
        /// Writing of 'true' sets the external digital output 2.
        /// </summary>
        bool Output2 {
            [TamaRegisterLoad(Offset=24)]
            get;
            [TamaRegisterStore(Offset=24)]
            set;
        }

        /// <summary>
        /// If "true", the green LED is on
        /// </summary>
        bool LedPowerGreen {
            [TamaRegisterLoad(Offset=28)]
            get;
            [TamaRegisterStore(Offset=28)]
            set;
        }

        /// <summary>
        /// If "true", the red LED is on
        /// </summary>
        bool LedPowerRed {
            [TamaRegisterLoad(Offset=32)]
            get;
            [TamaRegisterStore(Offset=32)]
            set;
        }

        /// <summary>
        /// If "true", the green LED is on
        /// </summary>
        bool LedStatusGreen {
            [TamaRegisterLoad(Offset=36)]
            get;
            [TamaRegisterStore(Offset=36)]
            set;
        }

        /// <summary>
        /// If "true", the red LED is on
        /// </summary>
        bool LedStatusRed {
            [TamaRegisterLoad(Offset=40)]
            get;
            [TamaRegisterStore(Offset=40)]
            set;
        }
            
        PeripheralCommands Peripheral {
            [TamaRegisterComposite(Offset=44, ShadowOffset=44)]
            get;
        }

        /// <summary>
        /// If "true", external cause to the device (e.g. connected device) had shut down this device
        /// </summary>
        bool ExternalError {
            [TamaRegisterLoad(Offset=64)]
            get;
            [TamaRegisterStore(Offset=64)]
            set;
        }

        }
}
