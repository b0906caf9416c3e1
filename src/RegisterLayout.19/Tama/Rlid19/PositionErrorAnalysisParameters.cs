namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of 32-bit unsigned integer registers, representing analysis strategy and parameters, containing 4 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface PositionErrorAnalysisParameters {
        /// <summary>
        /// Analysis strategy of the position error during a move and after. 
        /// </summary>
        PositionErrorAnalysisMethod Method {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }

        /// <summary>
        /// Time in seconds of the evaluation of the position error, i. e. after the last move. It is for standard deviation and both settling times. Set it only in nanoseconds matches for best performance.
        /// </summary>
        float Time {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }

        /// <summary>
        /// Analysis window of the position error of the applicable axis in `topology/distanceUnit`. The allowed settling margin and average for standard deviation.
        /// </summary>
        float Window {
            [TamaRegisterLoad(Offset=8)]
            get;
            [TamaRegisterStore(Offset=8)]
            set;
        }

        /// <summary>
        /// Padding to maintain 64-bit alignment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        float Pad3 {
            [TamaRegisterLoad(Offset=12)]
            get;
        }
    }
}
