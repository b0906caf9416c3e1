namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Path planner outputs.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PathInterpolatorOutput {
        
        /// <summary>
        /// Position command [fractional + SI unit].
        /// </summary>
        ReadonlyFloat40 Position {
            [TamaRegisterComposite(Offset=0, ShadowOffset=0)]
            get;
        }

        /// <summary>
        /// Velocity command [SI unit/s].
        /// </summary>
        float Velocity {
            [TamaRegisterLoad(Offset=8)]
            get;
        }

        /// <summary>
        /// Acceleration command [SI unit/s/s].
        /// </summary>
        float Acceleration {
            [TamaRegisterLoad(Offset=12)]
            get;
        }
        }
}
