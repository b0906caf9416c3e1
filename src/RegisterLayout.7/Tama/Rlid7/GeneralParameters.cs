namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Parameter Interface.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface GeneralParameters {
        
        /// <summary>
        /// Cycle time of current current controller, in seconds.
        /// </summary>
        float CycleTimeCurrentController {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// Cycle time of position controller, in seconds.
        /// </summary>
        float CycleTimePositionController {
            [TamaRegisterLoad(Offset=4)]
            get;
        }

        /// <summary>
        /// Cycle time of the path planner, in seconds.
        /// </summary>
        float CycleTimePathPlanner {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Time for the computation of a new command from path planner, measured from the time when the acknowledge resets to the time
        /// when the path values are written.
        /// </summary>
        float PathPlannerDataReadyTime {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// Ordinal of the motor base connector used for this axis.
        /// </summary>
        MotorBaseConfiguration MotorBaseConfiguration {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// Smallest interval between two current measurement values.
        /// </summary>
        float CurrentMeasurementResolution {
            [TamaRegisterLoad(Offset=20)]
            get;
        }

        /// <summary>
        /// Smallest interval between two dc link voltage values.
        /// </summary>
        float VoltageMeasurementResolution {
            [TamaRegisterLoad(Offset=24)]
            get;
        }

        /// <summary>
        /// Smallest time interval of the PWM used for current regulation.
        /// </summary>
        int PwmTimeResolution {
            [TamaRegisterLoad(Offset=28)]
            get;
        }

        /// <summary>
        /// Largest device (DAC) phase current.
        /// </summary>
        float PhaseCurrentHardwareLimit {
            [TamaRegisterLoad(Offset=32)]
            get;
        }

        /// <summary>
        /// Hardware limit of the power-bridge DC-link voltage.
        /// </summary>
        float PowerBridgeVoltageHardwareLimit {
            [TamaRegisterLoad(Offset=36)]
            get;
        }

        /// <summary>
        /// Upper limit of the power-bridge DC-link voltage.
        /// </summary>
        float PowerBridgeVoltageUpperLimit {
            [TamaRegisterLoad(Offset=40)]
            get;
            [TamaRegisterStore(Offset=40)]
            set;
        }

        /// <summary>
        /// Lower limit of the power-bridge DC-link voltage.
        /// </summary>
        float PowerBridgeVoltageLowerLimit {
            [TamaRegisterLoad(Offset=44)]
            get;
            [TamaRegisterStore(Offset=44)]
            set;
        }

        /// <summary>
        /// Common voltage.
        /// </summary>
        float CommonVoltage {
            [TamaRegisterLoad(Offset=48)]
            get;
            [TamaRegisterStore(Offset=48)]
            set;
        }

        /// <summary>
        /// Vector modulation method.
        /// </summary>
        VectorModulationType ModulationMethod {
            [TamaRegisterLoad(Offset=52)]
            get;
            [TamaRegisterStore(Offset=52)]
            set;
        }

        /// <summary>
        /// Economic modulation mode.
        /// </summary>
        bool EconomicModulation {
            [TamaRegisterLoad(Offset=56)]
            get;
            [TamaRegisterStore(Offset=56)]
            set;
        }
    }
}
