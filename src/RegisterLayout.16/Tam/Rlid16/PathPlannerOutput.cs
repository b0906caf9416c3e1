namespace Melbenex.Tam.Rlid16 {
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using System.CodeDom.Compiler;
	using System.ComponentModel;

    /// <summary>
    /// <para>Composite to hold <c>PathPlannerOutput</c> registers.</para>
    /// <para>path planner values as read back from the <c>Path planner
    /// output</c>.</para>
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PathPlannerOutput : RegisterComposite {

        private PathPlannerOutput _shadow;

        /// <summary>Constructor.</summary>
        private PathPlannerOutput(RegisterComposite parent, PathPlannerOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var containsShadow = shadow != null;
            _shadow = containsShadow ? shadow : this;

            AddTamReadonlyRegister<Float40>(containsShadow ? shadow.Position : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Position", "m or rad", "Desired position", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PathPlannerPosition", null, RegisterTagInheritance.Inherit)});
            AddTamReadonlyRegister<float>(containsShadow ? shadow.Velocity : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Velocity", "m/s or rad/s", "Desired velocity", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PathPlannerVelocity", null)});
            AddTamReadonlyRegister<float>(containsShadow ? shadow.Acceleration : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Acceleration", "m/s^2 or rad/s^2", "Desired acceleration", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PathPlannerAcceleration", null)});
            AddTamReadonlyRegister<Float40>(containsShadow ? shadow.EndPosition : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "EndPosition", "m or rad", "End position of the running move", new RegisterTagAttribute[]{new RegisterTagAttribute("InternalTags.PathPlannerEndPosition", null, RegisterTagInheritance.Inherit)});
            var pathValuesTimestamp = AddTamReadonlyRegister<uint>(containsShadow ? shadow.PathValuesTimestamp : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PathValuesTimestamp", "1", "Timestamp of the pathplanner path values", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisCommands.PathPlannerCouplingTimestamp", null)});
            if (pathValuesTimestamp != null) {pathValuesTimestamp.Converter = new HexRegisterValueConverter<uint>(pathValuesTimestamp);}
            AddTamReadonlyRegister<bool>(containsShadow ? shadow.Done : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Done", "-", "Indicates the end of a pathplanner move", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PathPlannerDoneSignal", null)});
        }

        internal static PathPlannerOutput CreatePathPlannerOutput(
            RegisterComposite parent,
            PathPlannerOutput shadow,
            bool needsShadow,
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags) {

            if (shadow == null && needsShadow) {
                shadow = new PathPlannerOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += ((RegisterComponent)shadow).SingleSize;
            }
            return new PathPlannerOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        /// <summary>Desired position [m or rad]</summary>
        [Browsable(false), Description("Desired position [m or rad]")]
        public TamReadonlyRegister<Float40> Position
        {
            get
            {
                return base[0] as TamReadonlyRegister<Float40>;
            }
        }

        /// <summary>Desired velocity [m/s or rad/s]</summary>
        [Browsable(false), Description("Desired velocity [m/s or rad/s]")]
        public TamReadonlyRegister<float> Velocity
        {
            get
            {
                return base[1] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Desired acceleration [m/s^2 or rad/s^2]</summary>
        [Browsable(false), Description("Desired acceleration [m/s^2 or rad/s^2]")]
        public TamReadonlyRegister<float> Acceleration
        {
            get
            {
                return base[2] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>End position of the running move [m or rad]</summary>
        [Browsable(false), Description("End position of the running move [m or rad]")]
        public TamReadonlyRegister<Float40> EndPosition
        {
            get
            {
                return base[3] as TamReadonlyRegister<Float40>;
            }
        }

        /// <summary>Timestamp of the pathplanner path values [1]</summary>
        [Browsable(false), Description("Timestamp of the pathplanner path values [1]")]
        public TamReadonlyRegister<uint> PathValuesTimestamp
        {
            get
            {
                return base[4] as TamReadonlyRegister<uint>;
            }
        }

        /// <summary>Indicates the end of a pathplanner move</summary>
        [Browsable(false), Description("Indicates the end of a pathplanner move")]
        public TamReadonlyRegister<bool> Done
        {
            get
            {
                return base[5] as TamReadonlyRegister<bool>;
            }
        }

        /// <summary>Gets the offset of the read-only shadow/mirror.</summary>
        /// <value>The offset of the shadow/mirror.</value>
        /// <seealso cref="IsCommittable"/>
        public override uint ShadowOffset {
            get { return ((IRegisterComponent)_shadow).Offset; }
        }

        /// <summary>
        /// Determines whether this register component can be committed.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the instance is committable;
        /// otherwise, <see langword="false"/>.
        /// </value>
        /// <seealso cref="ShadowOffset"/>
        public override bool IsCommittable {
            get { return (this != _shadow); }
        }
    }
}
