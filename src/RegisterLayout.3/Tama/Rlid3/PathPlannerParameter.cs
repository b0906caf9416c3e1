namespace Melbenex.Tama.Rlid3 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;
    using Melbenex.TriaLink;
    
    
    /// <summary>
    /// Path Planner Parameter.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PathPlannerParameter {
        
        /// <summary>
        /// Lower end position for modulo axes.
        /// </summary>
        float ModuloPositionMinimum {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }

        /// <summary>
        /// Upper end position for modulo axes.
        /// </summary>
        float ModuloPositionMaximum {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }

        /// <summary>
        /// Maximal velocity.
        /// </summary>
        float VelocityMaximum {
            [TamaRegisterLoad(Offset=8)]
            get;
            [TamaRegisterStore(Offset=8)]
            set;
        }

        /// <summary>
        /// Maximal acceleration.
        /// </summary>
        float AccelerationMaximum {
            [TamaRegisterLoad(Offset=12)]
            get;
            [TamaRegisterStore(Offset=12)]
            set;
        }

        /// <summary>
        /// Maximal deceleration.
        /// </summary>
        float DecelerationMaximum {
            [TamaRegisterLoad(Offset=16)]
            get;
            [TamaRegisterStore(Offset=16)]
            set;
        }

        /// <summary>
        /// Deceleration for quickstop.
        /// </summary>
        float EmergencyDeceleration {
            [TamaRegisterLoad(Offset=20)]
            get;
            [TamaRegisterStore(Offset=20)]
            set;
        }

        /// <summary>
        /// Maximal jerk.
        /// </summary>
        float JerkMaximum {
            [TamaRegisterLoad(Offset=24)]
            get;
            [TamaRegisterStore(Offset=24)]
            set;
        }

        /// <summary>
        /// Dynamic reduction factor for positioning commands.
        /// </summary>
        float DynamicReductionFactor {
            [TamaRegisterLoad(Offset=28)]
            get;
            [TamaRegisterStore(Offset=28)]
            set;
        }
        }
}
