namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of 32-bit single-precision floating-point registers, representing calculation results of the position error with the applicable analysis strategy, containing 2 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface PositionErrorAnalysisOutput {
        /// <summary>
        /// The verification was stopped either by a selection or by a position error outside of the error window. It does not say if the result is a boundary.
        /// </summary>
        bool Done {
            [TamaRegisterLoad(Offset=0)]
            get;
        }

        /// <summary>
        /// Resulting number of the selected analysis strategy, cf. /localRegisters/navigation/positionErrorAnalysisMethod.
        /// </summary>
        float Result {
            [TamaRegisterLoad(Offset=4)]
            get;
        }
    }
}
