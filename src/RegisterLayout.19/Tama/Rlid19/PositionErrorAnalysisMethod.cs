namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// A 32-bit unsigned integer enumeration of methods for analysing the position error of applicable axis 
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public enum PositionErrorAnalysisMethod {
        /// <summary>
        /// Analysis is turned off.
        /// </summary>
        Disabled=0,

        /// <summary>
        /// Standard deviation of the position error of the applicable axis in `topology/distanceUnit`.
        /// </summary>
        StandardDeviation=1,

        /// <summary>
        /// Settling time, i. e. the first arrival of the position error of the applicable axis in the error window and never leaving it again. 
        /// </summary>
        SettlingTime=5,

        /// <summary>
        /// Move and settling time, i. e. the settling time plus the first departure of the reference position.
        /// </summary>
        MoveAndSettlingTime=6,

        /// <summary>
        /// Integral square error of position error in `% of stroke×s`, i. e. in relation to 100 % times the stroke. 
        /// </summary>
        ISE=7,

        /// <summary>
        /// Integral square error multiplied time of position error in `% of stroke×s^2`, i. e. in relation to 100 % times the stroke and per second squared. 
        /// </summary>
        ITSE=8,
    }
}
