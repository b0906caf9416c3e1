namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.ComponentModel;
	using Melbenex.TriaLink;
	using Melbenex.Tam.Registers;
	using TC = System.ComponentModel;
	using CG = System.CodeDom.Compiler;

    /// <summary>Path planner command registers.</summary>
    [CG.GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class PathPlannerCommands: RegisterComposite {
        private PathPlannerCommands shadow;
        private PathPlannerCommands(
            RegisterComposite parent, 
            PathPlannerCommands shadow, 
            UInt32 offset, 
            RegisterAccess access, 
            EditorBrowsableState browsableState,
            String name,
            String unit,
            String description
            , params RegisterTagAttribute[] tags
        ): base(
            parent,
            offset,
            access,
            browsableState,
            name, 
            unit, 
            description
            , tags
	    ) {
            var isImplementing = shadow != null;
            this.shadow = isImplementing ? shadow : this;
            var v1 = base.AddTamRegister<Boolean>(isImplementing ? shadow.CommitParameter : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "CommitParameter", "-",
                "Commit prepared parameters and calc internal parameters (commitGroup=PathPlanner)"
                , new RegisterTagAttribute("CommitSwitch", "PathPlanner")
            );
            var v2 = base.AddTamRegister<PathPlannerCommand>(isImplementing ? shadow.Command : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "Command", "-",
                "Path planner command"
                , new RegisterTagAttribute("InternalTags.PathPlannerCommand", null)
            );
            var v3 = base.AddTamRegister<PathPlannerDirection>(isImplementing ? shadow.Direction : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "Direction", "-",
                "Path planner direction attribute"
                , new RegisterTagAttribute("InternalTags.PathPlannerDirection", null)
            );
            var v4 = base.AddTamRegister<PathPlannerExecutionOption>(isImplementing ? shadow.ExecutionOption : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "ExecutionOption", "-",
                "Path planner execution time option "
                , new RegisterTagAttribute[0]
            );
            var v5 = base.AddTamRegister<Float40>(isImplementing ? shadow.Xnew : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "Xnew", "m or rad",
                "New desired position (all motion types)"
                , new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedPosition", null, RegisterTagInheritance.Inherit)
            );
            var v6 = base.AddTamRegister<Single>(isImplementing ? shadow.Vnew : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "Vnew", "m/s or rad/s",
                "New desired velocity (all motion types)"
                , new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedVelocity", null)
            );
            var v7 = base.AddTamRegister<Single>(isImplementing ? shadow.Anew : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "Anew", "m/s^2 or rad/s^2",
                "New desired acceleration (all motion types)"
                , new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedAcceleration", null)
            );
            var v8 = base.AddTamRegister<Float40>(isImplementing ? shadow.XnewCoupled : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "XnewCoupled", "m or rad",
                "New coupled desired position (synchron motion only)"
                , new RegisterTagAttribute("AxisCommands.PathPlannerNewPosition", null, RegisterTagInheritance.Inherit)
            );
            var v9 = base.AddTamRegister<Single>(isImplementing ? shadow.VnewCoupled : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "VnewCoupled", "m/s or rad/s",
                "New coupled desired velocity (synchron motion only)"
                , new RegisterTagAttribute("AxisCommands.PathPlannerNewVelocity", null)
            );
            var v10 = base.AddTamRegister<Single>(isImplementing ? shadow.AnewCoupled : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "AnewCoupled", "m/s^2 or rad/s^2",
                "New coupled desired acceleration (synchron motion only)"
                , new RegisterTagAttribute("AxisCommands.PathPlannerNewAcceleration", null)
            );
        }

        internal static PathPlannerCommands CreatePathPlannerCommands(
            RegisterComposite parent, 
            PathPlannerCommands shadow, 
            Boolean needsShadow, 
            UInt32 offset, 
            RegisterAccess access, 
            EditorBrowsableState browsableState, 
            String name, 
            String unit, 
            String description
            , params RegisterTagAttribute[] tags
        ) {
            if ((shadow == null) & needsShadow) {
                shadow = new PathPlannerCommands(
                    parent,
                    null,
                    offset, 
                    access & RegisterAccess.Read, 
                    browsableState, 
                    name, 
                    unit, 
                    "<Shadow>"
                    , tags
                );
                offset += shadow.SingleSize;
            }
            var result = new PathPlannerCommands(
                parent,
                shadow, 
                offset, 
                access, 
                browsableState, 
                name, 
                unit,
                description
                , tags 
            );
            return result;
        }

        /// <summary>Commit prepared parameters and calc internal parameters (commitGroup=PathPlanner)</summary>
        [TC::Browsable(false), TC::Description("Commit prepared parameters and calc internal parameters (commitGroup=PathPlanner)")]
        public TamRegister<Boolean> CommitParameter {
            get { return this[0] as TamRegister<Boolean>; }
        }
        /// <summary>Path planner command</summary>
        [TC::Browsable(false), TC::Description("Path planner command")]
        public TamRegister<PathPlannerCommand> Command {
            get { return this[1] as TamRegister<PathPlannerCommand>; }
        }
        /// <summary>Path planner direction attribute</summary>
        [TC::Browsable(false), TC::Description("Path planner direction attribute")]
        public TamRegister<PathPlannerDirection> Direction {
            get { return this[2] as TamRegister<PathPlannerDirection>; }
        }
        /// <summary>Path planner execution time option </summary>
        [TC::Browsable(false), TC::Description("Path planner execution time option ")]
        public TamRegister<PathPlannerExecutionOption> ExecutionOption {
            get { return this[3] as TamRegister<PathPlannerExecutionOption>; }
        }
        /// <summary>New desired position (all motion types) [m or rad]</summary>
        [TC::Browsable(false), TC::Description("New desired position (all motion types) [m or rad]")]
        public TamRegister<Float40> Xnew {
            get { return this[4] as TamRegister<Float40>; }
        }
        /// <summary>New desired velocity (all motion types) [m/s or rad/s]</summary>
        [TC::Browsable(false), TC::Description("New desired velocity (all motion types) [m/s or rad/s]")]
        public TamRegister<Single> Vnew {
            get { return this[5] as TamRegister<Single>; }
        }
        /// <summary>New desired acceleration (all motion types) [m/s^2 or rad/s^2]</summary>
        [TC::Browsable(false), TC::Description("New desired acceleration (all motion types) [m/s^2 or rad/s^2]")]
        public TamRegister<Single> Anew {
            get { return this[6] as TamRegister<Single>; }
        }
        /// <summary>New coupled desired position (synchron motion only) [m or rad]</summary>
        [TC::Browsable(false), TC::Description("New coupled desired position (synchron motion only) [m or rad]")]
        public TamRegister<Float40> XnewCoupled {
            get { return this[7] as TamRegister<Float40>; }
        }
        /// <summary>New coupled desired velocity (synchron motion only) [m/s or rad/s]</summary>
        [TC::Browsable(false), TC::Description("New coupled desired velocity (synchron motion only) [m/s or rad/s]")]
        public TamRegister<Single> VnewCoupled {
            get { return this[8] as TamRegister<Single>; }
        }
        /// <summary>New coupled desired acceleration (synchron motion only) [m/s^2 or rad/s^2]</summary>
        [TC::Browsable(false), TC::Description("New coupled desired acceleration (synchron motion only) [m/s^2 or rad/s^2]")]
        public TamRegister<Single> AnewCoupled {
            get { return this[9] as TamRegister<Single>; }
        }
        /// <inheritdoc/>
        public override uint ShadowOffset {
            get { return ((IRegisterComponent)shadow).Offset; }
        }
        /// <inheritdoc/>
        public override Boolean IsCommittable {
            get { return this != shadow; }
        }
    }
}
