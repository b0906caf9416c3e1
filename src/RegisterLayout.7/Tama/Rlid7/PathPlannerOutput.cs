namespace Melbenex.Tama.Rlid7 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

    /// <summary>
    /// Path planner outputs.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PathPlannerOutput {
        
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

        /// <summary>
        /// End position of the path [fractional + SI unit].
        /// </summary>
        ReadonlyFloat40 EndPosition {
            [TamaRegisterComposite(Offset=16, ShadowOffset=16)]
            get;
        }

        /// <summary>
        /// Timestamp of Path Planner output, in ns.
        /// </summary>
        uint PathValuesTimestamp {
            [TamaRegisterLoad(Offset=24)]
            get;
        }

        /// <summary>
        /// True, if path is completed.
        /// </summary>
        bool Done {
            [TamaRegisterLoad(Offset=28)]
            get;
        }
        }
}
