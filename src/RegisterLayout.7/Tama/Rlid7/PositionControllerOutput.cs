namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Output Interface.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PositionControllerOutput {
        
        /// <summary>
        /// Position as used in the position controller, after filtering.
        /// </summary>
        ReadonlyFloat40 ActualPosition {
            [TamaRegisterComposite(Offset=0, ShadowOffset=0)]
            get;
        }

        /// <summary>
        /// Difference between position command as provided by the path planner and the 'actual position' coded as SI unit.
        /// </summary>
        float PositionError {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Output of position controller (without feedforward accelertion), in A.
        /// </summary>
        float PositionControlOutput {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// acceleration feedforward output from position controller, in A.
        /// </summary>
        float FeedForwardOutput {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// Controller output with feedforward acceleration, in A.
        /// </summary>
        float ControllerOutput {
            [TamaRegisterLoad(Offset=20)]
            get;
        }

        /// <summary>
        /// Active measured current.
        /// </summary>
        float ControlOutputCurrentD {
            [TamaRegisterLoad(Offset=24)]
            get;
        }

        /// <summary>
        /// Reactive measured current.
        /// </summary>
        float ControlOutputCurrentQ {
            [TamaRegisterLoad(Offset=28)]
            get;
        }

        /// <summary>
        /// Position latched at state transition from passive to regulating state. In fractional SI unit corresponding to encoder
        /// increments.
        /// </summary>
        ReadonlyFloat40 LatchedPosition {
            [TamaRegisterComposite(Offset=32, ShadowOffset=32)]
            get;
        }

        /// <summary>
        /// Output value of test signal.
        /// </summary>
        float TestSignal {
            [TamaRegisterLoad(Offset=40)]
            get;
        }

        /// <summary>
        /// Indicates true after an alignment move was successfully completed.
        /// </summary>
        bool Aligned {
            [TamaRegisterLoad(Offset=44)]
            get;
        }

        /// <summary>
        /// Angle value used for the alignment move.
        /// </summary>
        float AlignAngle {
            [TamaRegisterLoad(Offset=48)]
            get;
        }

        /// <summary>
        /// If "true", the power bridge is in 'regulating' state.
        /// </summary>
        bool Enabled {
            [TamaRegisterLoad(Offset=52)]
            get;
        }

        /// <summary>
        /// If "true", the module or one of its subparts is in error condition.
        /// </summary>
        bool Error {
            [TamaRegisterLoad(Offset=56)]
            get;
        }
        }
}
