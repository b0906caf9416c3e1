namespace Melbenex.Tama.Rlid19 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;

    /// <summary>
    /// An aggregate of 32-bit single-precision floating-point registers, representing parameters of field weakening, containing 2 fields.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "41765")]
    public interface FieldWeakeningParameter {
        /// <summary>
        /// Minimum absolute value of velocity reference at which field weakening starts to affect direct current reference.
        /// </summary>
        float VelocityStart {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }

        /// <summary>
        /// Linear gain for the computation of direct current reference at 90° phasing by means of velocity. Given as ratio of maximum direct current reference to maximum velocity reference.
        /// </summary>
        float Gain {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }
    }
}
