namespace Melbenex.Tama.Rlid3 {
    using System.CodeDom.Compiler;
    using Melbenex.Tama.Registers;
    using Melbenex.TriaLink;
    
    
    /// <summary>
    /// Path Planner Commands.
    /// </summary>
    [GeneratedCode("RegistersToTama.xsl", "24974")]
    public interface PathPlannerCommands {
        
        /// <summary>
        /// Writing a 'true' to this command will transfer all parameter values (currently in ram) to eprom.
        /// </summary>
        bool CommitParameter {
            [TamaRegisterLoad(Offset=0)]
            get;
            [TamaRegisterStore(Offset=0)]
            set;
        }

        /// <summary>
        /// No: Idle, doing nothing
        /// MoveVelocity: Move with given velocity
        /// MoveAbsolute: Move to a given position, the direction chosen
        /// depends on "Direction"
        /// MovePosition: Move to a given position, the direction chosen
        /// depends on "Direction"
        /// MoveAbsoluteBest: Move to nearest of the given positions path
        /// planner command
        /// MoveAbsoluteCoupled: Move to nearest of the given positions path
        /// planner command , coupled axes
        /// StandStill: Axis standstill.
        /// </summary>
        PathPlannerCommand Command {
            [TamaRegisterLoad(Offset=4)]
            get;
            [TamaRegisterStore(Offset=4)]
            set;
        }

        /// <summary>
        /// Moving direction.
        /// </summary>
        PathPlannerDirection Direction {
            [TamaRegisterLoad(Offset=8)]
            get;
            [TamaRegisterStore(Offset=8)]
            set;
        }

        /// <summary>
        /// Execute the command always (even if Xendnew=Xendold) or only when Xendnew differs from Xendold.
        /// </summary>
        PathPlannerExecutionOption ExecutionOption {
            [TamaRegisterLoad(Offset=12)]
            get;
            [TamaRegisterStore(Offset=12)]
            set;
        }

        /// <summary>
        /// Endposition, coded as fractional SI unit.
        /// </summary>
        Float40 Xnew {
            [TamaRegisterComposite(Offset=16, ShadowOffset=16)]
            get;
        }

        /// <summary>
        /// Velocity for the current move, in SI unit/s.
        /// </summary>
        float Vnew {
            [TamaRegisterLoad(Offset=24)]
            get;
            [TamaRegisterStore(Offset=24)]
            set;
        }

        /// <summary>
        /// Acceleration for the current move, SI unit/s/s.
        /// </summary>
        float Anew {
            [TamaRegisterLoad(Offset=28)]
            get;
            [TamaRegisterStore(Offset=28)]
            set;
        }

        /// <summary>
        /// Endposition, coded as fractional SI unit.
        /// </summary>
        Float40 XnewCoupled {
            [TamaRegisterComposite(Offset=32, ShadowOffset=32)]
            get;
        }

        /// <summary>
        /// Velocity for the current move, in SI unit/s.
        /// </summary>
        float VnewCoupled {
            [TamaRegisterLoad(Offset=40)]
            get;
            [TamaRegisterStore(Offset=40)]
            set;
        }

        /// <summary>
        /// Acceleration for the current move, SI unit/s/s.
        /// </summary>
        float AnewCoupled {
            [TamaRegisterLoad(Offset=44)]
            get;
            [TamaRegisterStore(Offset=44)]
            set;
        }
    }
}
