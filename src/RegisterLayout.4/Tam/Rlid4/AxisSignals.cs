namespace Melbenex.Tam.Rlid4 {
	using Melbenex.Tam.Registers;
	using System.CodeDom.Compiler;
	using System.ComponentModel;

    /// <summary>
    /// Axis signals
    /// </summary>
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
    public sealed class AxisSignals : RegisterComposite {
        
        private AxisSignals shadow;
        
        private AxisSignals(
                    RegisterComposite parent, 
                    AxisSignals shadow, 
                    uint offset, 
                    RegisterAccess access, 
                    EditorBrowsableState browsableState, 
                    string name, 
                    string unit, 
                    string description, 
                    params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool useShadow = shadow != null;
            this.shadow = useShadow ? shadow : this;
            GeneralAxisOutput General = GeneralAxisOutput.CreateGeneralAxisOutput(this, (useShadow ? shadow.General : null), useShadow, base.ComponentOffset, (access & (RegisterAccess)7), EditorBrowsableState.Always, "General", "-", "Axis general output signals");
            this.AddComponent(General);
            PathPlannerOutput PathPlanner = PathPlannerOutput.CreatePathPlannerOutput(this, (useShadow ? shadow.PathPlanner : null), useShadow, base.ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "PathPlanner", "-", "Path planner output signals");
            this.AddComponent(PathPlanner);
            PositionControllerOutput PositionController = PositionControllerOutput.CreatePositionControllerOutput(this, (useShadow ? shadow.PositionController : null), useShadow, base.ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "PositionController", "-", "Position controller output signals");
            this.AddComponent(PositionController);
            AngleSearchSignalOutput AngleSearch = AngleSearchSignalOutput.CreateAngleSearchSignalOutput(this, (useShadow ? shadow.AngleSearch : null), useShadow, base.ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "AngleSearch", "-", "Angle search signal generator output signals");
            this.AddComponent(AngleSearch);
            PathInterpolatorOutput PathInterpolator = PathInterpolatorOutput.CreatePathInterpolatorOutput(this, (useShadow ? shadow.PathInterpolator : null), useShadow, base.ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "PathInterpolator", "-", "Path interpolator output signals");
            this.AddComponent(PathInterpolator);
            CurrentControllerOutput CurrentController = CurrentControllerOutput.CreateCurrentControllerOutput(this, (useShadow ? shadow.CurrentController : null), useShadow, base.ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "CurrentController", "-", "Current controller output signals");
            this.AddComponent(CurrentController);
        }
        
        internal static AxisSignals CreateAxisSignals(
                    RegisterComposite parent, 
                    AxisSignals shadow, 
                    bool needsShadow, 
                    uint offset, 
                    RegisterAccess access, 
                    EditorBrowsableState browsableState, 
                    string name, 
                    string unit, 
                    string description, 
                    params RegisterTagAttribute[] tags) {
            if ((shadow == null) 
                        && needsShadow) {
                shadow = new AxisSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new AxisSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// Axis general output signals
        /// </summary>
        [Browsable(false)]
        [Description("Axis general output signals")]
        public GeneralAxisOutput General {
            get {
                return (this[0] as GeneralAxisOutput);
            }
        }
        
        /// <summary>
        /// Path planner output signals
        /// </summary>
        [Browsable(false)]
        [Description("Path planner output signals")]
        public PathPlannerOutput PathPlanner {
            get {
                return (this[1] as PathPlannerOutput);
            }
        }
        
        /// <summary>
        /// Position controller output signals
        /// </summary>
        [Browsable(false)]
        [Description("Position controller output signals")]
        public PositionControllerOutput PositionController {
            get {
                return (this[2] as PositionControllerOutput);
            }
        }
        
        /// <summary>
        /// Angle search signal generator output signals
        /// </summary>
        [Browsable(false)]
        [Description("Angle search signal generator output signals")]
        public AngleSearchSignalOutput AngleSearch {
            get {
                return (this[3] as AngleSearchSignalOutput);
            }
        }
        
        /// <summary>
        /// Path interpolator output signals
        /// </summary>
        [Browsable(false)]
        [Description("Path interpolator output signals")]
        public PathInterpolatorOutput PathInterpolator {
            get {
                return (this[4] as PathInterpolatorOutput);
            }
        }
        
        /// <summary>
        /// Current controller output signals
        /// </summary>
        [Browsable(false)]
        [Description("Current controller output signals")]
        public CurrentControllerOutput CurrentController {
            get {
                return (this[5] as CurrentControllerOutput);
            }
        }

        public override uint ShadowOffset {
            get {
                return ((IRegisterComponent)this.shadow).Offset;
            }
        }
        
        public override bool IsCommittable {
            get {
                return !ReferenceEquals(this, this.shadow);
            }
        }
    }
}
