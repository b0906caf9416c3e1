namespace Melbenex.Tam.Rlid17 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Registers;

    /// <summary>
    ///  OriginTranslationCommands, compositeSetting: none
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class OriginTranslationCommands : RegisterComposite {
        private OriginTranslationCommands shadow;

        private OriginTranslationCommands(RegisterComposite parent, OriginTranslationCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
          : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var shadowIsNull = shadow == null;
            this.shadow = shadowIsNull ?  this : shadow;
            var tamRegister_0 = AddTamRegister<double>(shadowIsNull ? null : shadow.PositionTranslation, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionTranslation", "m or rad or inc", "The position translation to apply (xTranslated = xOld + positionTranslation)");
            var tamReadonlyRegister_1 = AddTamReadonlyRegister<bool>(shadowIsNull ? null : shadow.TranslatePositions, !shadowIsNull, access & RegisterAccess.Read, EditorBrowsableState.Always, "TranslatePositions", "-", "Translates the positions of interpolator, position controller and path planner coordinated");
            var tamReadonlyRegister_2 = AddTamReadonlyRegister<bool>(shadowIsNull ? null : shadow.TranslatePositionsInPositionController, !shadowIsNull, access & RegisterAccess.Read, EditorBrowsableState.Always, "TranslatePositionsInPositionController", "-", "Translates the positions of position controller");
        }

internal static OriginTranslationCommands CreateOriginTranslationCommands(RegisterComposite parent, OriginTranslationCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
    if (shadow == null && needsShadow) {
        shadow = new OriginTranslationCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += ((RegisterComponent)shadow).SingleSize;
    }
    return new OriginTranslationCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
}

        /// <summary>
        ///  The position translation to apply (xTranslated = xOld + positionTranslation)
        /// </summary>
        [Browsable(false)]
        [Description("The position translation to apply (xTranslated = xOld + positionTranslation) [m or rad or inc]")]
        public TamRegister<double> PositionTranslation => this[0] as TamRegister<double>;

        /// <summary>
        ///  Translates the positions of interpolator, position controller and path planner coordinated
        /// </summary>
        [Browsable(false)]
        [Description("Translates the positions of interpolator, position controller and path planner coordinated")]
        public TamReadonlyRegister<bool> TranslatePositions => this[1] as TamReadonlyRegister<bool>;

        /// <summary>
        ///  Translates the positions of position controller
        /// </summary>
        [Browsable(false)]
        [Description("Translates the positions of position controller")]
        public TamReadonlyRegister<bool> TranslatePositionsInPositionController => this[2] as TamReadonlyRegister<bool>;

        public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

        public override bool IsCommittable => this != shadow;

    }

    /// <summary>
    ///  TestGeneratorCommands, compositeSetting: none
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class TestGeneratorCommands : RegisterComposite {
        private TestGeneratorCommands shadow;

        private TestGeneratorCommands(RegisterComposite parent, TestGeneratorCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
          : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var shadowIsNull = shadow == null;
            this.shadow = shadowIsNull ?  this : shadow;
            var tamRegister_0 = AddTamRegister<TestSignalCommand>(shadowIsNull ? null : shadow.Command, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Command", "-", "Test signal generator command");
            var tamRegister_1 = AddTamRegister<float>(shadowIsNull ? null : shadow.Frequency, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Frequency", "Hz", "Frequency of test signal. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.)");
            var tamRegister_2 = AddTamRegister<float>(shadowIsNull ? null : shadow.Amplitude, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Amplitude", "", "Amplitude of test signal after ramp-up. (Modulation amplitude in case of vector length modulation. Dont'care in case of vector rotation.)");
            var tamRegister_3 = AddTamRegister<float>(shadowIsNull ? null : shadow.SignalOffset, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "SignalOffset", "", "Offset of test signal after ramp-up. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.)");
            var tamRegister_4 = AddTamRegister<float>(shadowIsNull ? null : shadow.Angle, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Angle", "rad", "Vector angle in case of vector length modulation. (Don't care with other test signals.)");
            var tamRegister_5 = AddTamRegister<int>(shadowIsNull ? null : shadow.FrameSize, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FrameSize", "CurCtrlCycles", "Duration of test signal sequence. (Test signal is applied at least 10 seconds)");
            var tamRegister_6 = AddTamRegister<float>(shadowIsNull ? null : shadow.RampTime, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "RampTime", "s", " Ramp-up time of test signal sequence");
            var tamRegister_7 = AddTamRegister<int>(shadowIsNull ? null : shadow.Pad, !shadowIsNull, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
        }

internal static TestGeneratorCommands CreateTestGeneratorCommands(RegisterComposite parent, TestGeneratorCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
    if (shadow == null && needsShadow) {
        shadow = new TestGeneratorCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += ((RegisterComponent)shadow).SingleSize;
    }
    return new TestGeneratorCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
}

        /// <summary>
        ///  Test signal generator command
        /// </summary>
        [Browsable(false)]
        [Description("Test signal generator command")]
        public TamRegister<TestSignalCommand> Command => this[0] as TamRegister<TestSignalCommand>;

        /// <summary>
        ///  Frequency of test signal. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.)
        /// </summary>
        [Browsable(false)]
        [Description("Frequency of test signal. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.) [Hz]")]
        public TamRegister<float> Frequency => this[1] as TamRegister<float>;

        /// <summary>
        ///  Amplitude of test signal after ramp-up. (Modulation amplitude in case of vector length modulation. Dont'care in case of vector rotation.)
        /// </summary>
        [Browsable(false)]
        [Description("Amplitude of test signal after ramp-up. (Modulation amplitude in case of vector length modulation. Dont'care in case of vector rotation.) []")]
        public TamRegister<float> Amplitude => this[2] as TamRegister<float>;

        /// <summary>
        ///  Offset of test signal after ramp-up. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.)
        /// </summary>
        [Browsable(false)]
        [Description("Offset of test signal after ramp-up. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.) []")]
        public TamRegister<float> SignalOffset => this[3] as TamRegister<float>;

        /// <summary>
        ///  Vector angle in case of vector length modulation. (Don't care with other test signals.)
        /// </summary>
        [Browsable(false)]
        [Description("Vector angle in case of vector length modulation. (Don't care with other test signals.) [rad]")]
        public TamRegister<float> Angle => this[4] as TamRegister<float>;

        /// <summary>
        ///  Duration of test signal sequence. (Test signal is applied at least 10 seconds)
        /// </summary>
        [Browsable(false)]
        [Description("Duration of test signal sequence. (Test signal is applied at least 10 seconds) [CurCtrlCycles]")]
        public TamRegister<int> FrameSize => this[5] as TamRegister<int>;

        /// <summary>
        ///   Ramp-up time of test signal sequence
        /// </summary>
        [Browsable(false)]
        [Description(" Ramp-up time of test signal sequence [s]")]
        public TamRegister<float> RampTime => this[6] as TamRegister<float>;

        /// <summary>
        ///  Make the enclosing struct divisable by 8
        /// </summary>
        private TamRegister<int> Pad => this[7] as TamRegister<int>;

        public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

        public override bool IsCommittable => this != shadow;

    }

    /// <summary>
    ///  CurrentControllerCommands, compositeSetting: none
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class CurrentControllerCommands : RegisterComposite {
        private CurrentControllerCommands shadow;

        private CurrentControllerCommands(RegisterComposite parent, CurrentControllerCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
          : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var shadowIsNull = shadow == null;
            this.shadow = shadowIsNull ?  this : shadow;
            var tamRegister_0 = AddTamRegister<bool>(shadowIsNull ? null : shadow.CommitParameter, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CommitParameter", "-", "Commit prepared parameters and calc internal parameters (commitGroup=CurrentController)", new RegisterTagAttribute("CommitSwitch", "CurrentController"));
            var tamRegister_1 = AddTamRegister<float>(shadowIsNull ? null : shadow.InjectedId, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "InjectedId", "A", "Current added to the position controller output, including linear interpolation");
            var tamRegister_2 = AddTamRegister<float>(shadowIsNull ? null : shadow.InjectedIq, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "InjectedIq", "A", "Current added to the position controller output, including linear interpolation");
            var tamRegister_3 = AddTamRegister<int>(shadowIsNull ? null : shadow.Pad, !shadowIsNull, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
        }

internal static CurrentControllerCommands CreateCurrentControllerCommands(RegisterComposite parent, CurrentControllerCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
    if (shadow == null && needsShadow) {
        shadow = new CurrentControllerCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += ((RegisterComponent)shadow).SingleSize;
    }
    return new CurrentControllerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
}

        /// <summary>
        ///  Commit prepared parameters and calc internal parameters (commitGroup=CurrentController)
        /// </summary>
        [Browsable(false)]
        [Description("Commit prepared parameters and calc internal parameters (commitGroup=CurrentController)")]
        public TamRegister<bool> CommitParameter => this[0] as TamRegister<bool>;

        /// <summary>
        ///  Current added to the position controller output, including linear interpolation
        /// </summary>
        [Browsable(false)]
        [Description("Current added to the position controller output, including linear interpolation [A]")]
        public TamRegister<float> InjectedId => this[1] as TamRegister<float>;

        /// <summary>
        ///  Current added to the position controller output, including linear interpolation
        /// </summary>
        [Browsable(false)]
        [Description("Current added to the position controller output, including linear interpolation [A]")]
        public TamRegister<float> InjectedIq => this[2] as TamRegister<float>;

        /// <summary>
        ///  Make the enclosing struct divisable by 8
        /// </summary>
        private TamRegister<int> Pad => this[3] as TamRegister<int>;

        public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

        public override bool IsCommittable => this != shadow;

    }

    /// <summary>
    ///  PathPlannerCommands, compositeSetting: none
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class PathPlannerCommands : RegisterComposite {
        private PathPlannerCommands shadow;

        private PathPlannerCommands(RegisterComposite parent, PathPlannerCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
          : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var shadowIsNull = shadow == null;
            this.shadow = shadowIsNull ?  this : shadow;
            var tamRegister_0 = AddTamRegister<bool>(shadowIsNull ? null : shadow.CommitParameter, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CommitParameter", "-", "Commit prepared parameters and calc internal parameters (commitGroup=PathPlanner)", new RegisterTagAttribute("CommitSwitch", "PathPlanner"));
            var tamRegister_1 = AddTamRegister<PathPlannerCommand>(shadowIsNull ? null : shadow.Command, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Command", "-", "Path planner command", new RegisterTagAttribute("InternalTags.PathPlannerCommand"));
            var tamRegister_2 = AddTamRegister<PathPlannerDirection>(shadowIsNull ? null : shadow.Direction, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Direction", "-", "Path planner direction attribute", new RegisterTagAttribute("InternalTags.PathPlannerDirection"));
            var tamRegister_3 = AddTamRegister<PathPlannerExecutionOption>(shadowIsNull ? null : shadow.ExecutionOption, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ExecutionOption", "-", "Path planner execution time option ");
            var tamRegister_4 = AddTamRegister<double>(shadowIsNull ? null : shadow.Xnew, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Xnew", "m or rad", "New desired position (all motion types)", new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedPosition", null, RegisterTagInheritance.Inherit));
            var tamRegister_5 = AddTamRegister<float>(shadowIsNull ? null : shadow.Vnew, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Vnew", "m/s or rad/s", "New desired velocity (all motion types)", new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedVelocity"));
            var tamRegister_6 = AddTamRegister<float>(shadowIsNull ? null : shadow.Anew, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Anew", "m/s^2 or rad/s^2", "New desired acceleration (all motion types)", new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedAcceleration"));
            var tamRegister_7 = AddTamRegister<double>(shadowIsNull ? null : shadow.XnewCoupled, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "XnewCoupled", "m or rad", "New coupled desired position (synchron motion only)", new RegisterTagAttribute("AxisCommands.PathPlannerNewPosition", null, RegisterTagInheritance.Inherit));
            var tamRegister_8 = AddTamRegister<float>(shadowIsNull ? null : shadow.VnewCoupled, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "VnewCoupled", "m/s or rad/s", "New coupled desired velocity (synchron motion only)", new RegisterTagAttribute("AxisCommands.PathPlannerNewVelocity"));
            var tamRegister_9 = AddTamRegister<float>(shadowIsNull ? null : shadow.AnewCoupled, !shadowIsNull, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AnewCoupled", "m/s^2 or rad/s^2", "New coupled desired acceleration (synchron motion only)", new RegisterTagAttribute("AxisCommands.PathPlannerNewAcceleration"));
        }

internal static PathPlannerCommands CreatePathPlannerCommands(RegisterComposite parent, PathPlannerCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
    if (shadow == null && needsShadow) {
        shadow = new PathPlannerCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += ((RegisterComponent)shadow).SingleSize;
    }
    return new PathPlannerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
}

        /// <summary>
        ///  Commit prepared parameters and calc internal parameters (commitGroup=PathPlanner)
        /// </summary>
        [Browsable(false)]
        [Description("Commit prepared parameters and calc internal parameters (commitGroup=PathPlanner)")]
        public TamRegister<bool> CommitParameter => this[0] as TamRegister<bool>;

        /// <summary>
        ///  Path planner command
        /// </summary>
        [Browsable(false)]
        [Description("Path planner command")]
        public TamRegister<PathPlannerCommand> Command => this[1] as TamRegister<PathPlannerCommand>;

        /// <summary>
        ///  Path planner direction attribute
        /// </summary>
        [Browsable(false)]
        [Description("Path planner direction attribute")]
        public TamRegister<PathPlannerDirection> Direction => this[2] as TamRegister<PathPlannerDirection>;

        /// <summary>
        ///  Path planner execution time option 
        /// </summary>
        [Browsable(false)]
        [Description("Path planner execution time option ")]
        public TamRegister<PathPlannerExecutionOption> ExecutionOption => this[3] as TamRegister<PathPlannerExecutionOption>;

        /// <summary>
        ///  New desired position (all motion types)
        /// </summary>
        [Browsable(false)]
        [Description("New desired position (all motion types) [m or rad]")]
        public TamRegister<double> Xnew => this[4] as TamRegister<double>;

        /// <summary>
        ///  New desired velocity (all motion types)
        /// </summary>
        [Browsable(false)]
        [Description("New desired velocity (all motion types) [m/s or rad/s]")]
        public TamRegister<float> Vnew => this[5] as TamRegister<float>;

        /// <summary>
        ///  New desired acceleration (all motion types)
        /// </summary>
        [Browsable(false)]
        [Description("New desired acceleration (all motion types) [m/s^2 or rad/s^2]")]
        public TamRegister<float> Anew => this[6] as TamRegister<float>;

        /// <summary>
        ///  New coupled desired position (synchron motion only)
        /// </summary>
        [Browsable(false)]
        [Description("New coupled desired position (synchron motion only) [m or rad]")]
        public TamRegister<double> XnewCoupled => this[7] as TamRegister<double>;

        /// <summary>
        ///  New coupled desired velocity (synchron motion only)
        /// </summary>
        [Browsable(false)]
        [Description("New coupled desired velocity (synchron motion only) [m/s or rad/s]")]
        public TamRegister<float> VnewCoupled => this[8] as TamRegister<float>;

        /// <summary>
        ///  New coupled desired acceleration (synchron motion only)
        /// </summary>
        [Browsable(false)]
        [Description("New coupled desired acceleration (synchron motion only) [m/s^2 or rad/s^2]")]
        public TamRegister<float> AnewCoupled => this[9] as TamRegister<float>;

        public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

        public override bool IsCommittable => this != shadow;

    }

}
