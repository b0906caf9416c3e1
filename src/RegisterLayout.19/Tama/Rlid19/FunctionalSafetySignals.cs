namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of 32-bit signed integer registers, representing states of the safety function, containing 20 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface FunctionalSafetySignals {
        /// <summary>
        /// Represents all safety-relevant logic inputs of all axes.
        /// </summary>
        LogicInputsBits LogicInputs {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// Represents all safety-relevant outputs of all axes.
        /// </summary>
        SafetyOutputsBits Outputs {
            [TamaRegisterLoad(Offset=4)]
            get;
        }

        /// <summary>
        /// Safe function running state.
        /// </summary>
        SafeFunctionBits SafeFunRunningState {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Safe function active state.
        /// </summary>
        SafeFunctionBits SafeFunSafeActionState {
            [TamaRegisterLoad(Offset=12)]
            get;
        }

        /// <summary>
        /// Safe function error state.
        /// </summary>
        SafeFunctionBits SafeFunErrorActionState {
            [TamaRegisterLoad(Offset=16)]
            get;
        }

        /// <summary>
        /// Motor phase current U of the applicable axis. The sign gives the direction of the current going through the current sensor.
        /// </summary>
        float PhaseCurrentU_Axis01 {
            [TamaRegisterLoad(Offset=20)]
            get;
        }

        /// <summary>
        /// Motor phase current V of the applicable axis. The sign gives the direction of the current going through the current sensor.
        /// </summary>
        float PhaseCurrentV_Axis01 {
            [TamaRegisterLoad(Offset=24)]
            get;
        }

        /// <summary>
        /// Motor phase current W of the applicable axis. The sign gives the direction of the current going through the current sensor.
        /// </summary>
        float PhaseCurrentW_Axis01 {
            [TamaRegisterLoad(Offset=28)]
            get;
        }

        /// <summary>
        /// Position of the first shaft encoder 
        /// </summary>
        int PositionStdAxis0 {
            [TamaRegisterLoad(Offset=32)]
            get;
        }

        /// <summary>
        /// Velocity of the first shaft encoder
        /// </summary>
        int VelocityStdAxis0 {
            [TamaRegisterLoad(Offset=36)]
            get;
        }
        int PositionStd2Axis0 {
            [TamaRegisterLoad(Offset=40)]
            get;
        }

        /// <summary>
        /// Velocity of the second shaft encoder
        /// </summary>
        int VelocityStd2Axis0 {
            [TamaRegisterLoad(Offset=44)]
            get;
        }

        /// <summary>
        /// Position of the first motor encoder 
        /// </summary>
        int PositionStdAxis1 {
            [TamaRegisterLoad(Offset=48)]
            get;
        }

        /// <summary>
        /// Velocity of the first motor encoder
        /// </summary>
        int VelocityStdAxis1 {
            [TamaRegisterLoad(Offset=52)]
            get;
        }

        /// <summary>
        /// Position of the second motor encoder 
        /// </summary>
        int PositionStd2Axis1 {
            [TamaRegisterLoad(Offset=56)]
            get;
        }

        /// <summary>
        /// Velocity of the second motor encoder
        /// </summary>
        int VelocityStd2Axis1 {
            [TamaRegisterLoad(Offset=60)]
            get;
        }

        /// <summary>
        /// Padding.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad17 {
            [TamaRegisterLoad(Offset=64)]
            get;
        }

        /// <summary>
        /// Padding.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad18 {
            [TamaRegisterLoad(Offset=68)]
            get;
        }

        /// <summary>
        /// Padding.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad19 {
            [TamaRegisterLoad(Offset=72)]
            get;
        }

        /// <summary>
        /// Padding.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad20 {
            [TamaRegisterLoad(Offset=76)]
            get;
        }
    }
}
