namespace Melbenex.Tam.Rlid17 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam.Registers;

    /// <summary>
    /// Signals that are filtered and predicted on base of the actual position but going to be used by the current controller (iD_ref and iQ_ref).
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974"), SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public sealed class CurrentControllerOutput : RegisterComposite {
        private CurrentControllerOutput shadow;

        #region Constructor

        /// <summary>Creates an object of type CurrentControllerOutput.</summary>
        /// <param name="parent">the aggregating parent, or null if none</param>
        /// <param name="shadow">the shadow register, or null if the component itself is the shadow</param>
        /// <param name="offset">address of the register</param>
        /// <param name="access">register access type</param>
        /// <param name="browsableState">browsability in property grids</param>
        /// <param name="name">the name of the register component</param>
        /// <param name="unit">the unit of the register component</param>
        /// <param name="description">textual description</param>
        /// <param name="tags">metadata that tools have given to register component</param>
        private CurrentControllerOutput(RegisterComposite parent, CurrentControllerOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;

            // ActualCurrentD
            TamReadonlyRegister<Single> activeActualCurrentD = this.AddTamReadonlyRegister(needsShadow ? shadow.ActualCurrentD : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentD", "A", "Actual current of the iD controller", new RegisterTagAttribute("AxisSignals.CurrentControllerActualCurrentD"));
            // CurrentErrorD
            TamReadonlyRegister<Single> activeCurrentErrorD = this.AddTamReadonlyRegister(needsShadow ? shadow.CurrentErrorD : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentErrorD", "A", "Current error of the iD controller");
            // ControlOutputVoltageD
            TamReadonlyRegister<Single> activeControlOutputVoltageD = this.AddTamReadonlyRegister(needsShadow ? shadow.ControlOutputVoltageD : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputVoltageD", "V", "Control output voltage uD", new RegisterTagAttribute("AxisSignals.CurrentControllerOutputVoltageD"));
            // ActualCurrentQ
            TamReadonlyRegister<Single> activeActualCurrentQ = this.AddTamReadonlyRegister(needsShadow ? shadow.ActualCurrentQ : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentQ", "A", "Actual current of the iQ controller", new RegisterTagAttribute("AxisSignals.CurrentControllerActualCurrentQ"));
            // CurrentErrorQ
            TamReadonlyRegister<Single> activeCurrentErrorQ = this.AddTamReadonlyRegister(needsShadow ? shadow.CurrentErrorQ : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentErrorQ", "A", "Current error of the iQ controller", new RegisterTagAttribute("AxisSignals.CurrentControllerErrorQ"));
            // ControllerOutputQWithoutTestSignal
            TamReadonlyRegister<Single> activeControllerOutputQWithoutTestSignal = this.AddTamReadonlyRegister(needsShadow ? shadow.ControllerOutputQWithoutTestSignal : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "ControllerOutputQWithoutTestSignal", "V", "PI-Controller output voltage iQ", new RegisterTagAttribute("CurrentControllerOutputQ"));
            // ControlOutputVoltageQ
            TamReadonlyRegister<Single> activeControlOutputVoltageQ = this.AddTamReadonlyRegister(needsShadow ? shadow.ControlOutputVoltageQ : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputVoltageQ", "V", "Control output voltage uQ", new RegisterTagAttribute("AxisSignals.CurrentControllerOutputVoltageQ"));
            // CommutationAngle
            TamReadonlyRegister<Single> activeCommutationAngle = this.AddTamReadonlyRegister(needsShadow ? shadow.CommutationAngle : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommutationAngle", "rad", "The actual electrical commutation angle");
            // CosinePhi
            TamReadonlyRegister<Single> activeCosinePhi = this.AddTamReadonlyRegister(needsShadow ? shadow.CosinePhi : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CosinePhi", "1", "Cosine of the commutation angle");
            // SinePhi
            TamReadonlyRegister<Single> activeSinePhi = this.AddTamReadonlyRegister(needsShadow ? shadow.SinePhi : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SinePhi", "1", "Sine of the commutation angle");
            // PwmRatio
            PhaseMembers activePwmRatio = PhaseMembers.CreatePhaseMembers(this, needsShadow ? shadow.PwmRatio : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "PwmRatio", "-", "PWM/SVM output phases");
            this.AddComponent(activePwmRatio);
            // ActualCurrent
            PhaseMembers activeActualCurrent = PhaseMembers.CreatePhaseMembers(this, needsShadow ? shadow.ActualCurrent : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrent", "A", "Actual current of motor phases");
            this.AddComponent(activeActualCurrent);
            // ActualCurrentSquare
            TamReadonlyRegister<Single> activeActualCurrentSquare = this.AddTamReadonlyRegister(needsShadow ? shadow.ActualCurrentSquare : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentSquare", "A^2", "Actual current squared");
            // Pad
            TamRegister<Int32> activePad = this.AddTamRegister(needsShadow ? shadow.Pad : null, needsShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
            // ContinuousCurrentSquaredMotor
            PhaseMembers activeContinuousCurrentSquaredMotor = PhaseMembers.CreatePhaseMembers(this, needsShadow ? shadow.ContinuousCurrentSquaredMotor : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "ContinuousCurrentSquaredMotor", "A^2", "Current square filtered by motor time constant");
            this.AddComponent(activeContinuousCurrentSquaredMotor);
            // ContinuousCurrentSquaredDrive
            PhaseMembers activeContinuousCurrentSquaredDrive = PhaseMembers.CreatePhaseMembers(this, needsShadow ? shadow.ContinuousCurrentSquaredDrive : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "ContinuousCurrentSquaredDrive", "A^2", "Current square filtered by drive time constant");
            this.AddComponent(activeContinuousCurrentSquaredDrive);
            // Enabled
            TamReadonlyRegister<Boolean> activeEnabled = this.AddTamReadonlyRegister(needsShadow ? shadow.Enabled : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Enabled", "-", "Indicates enabled state");
            // Error
            TamReadonlyRegister<Boolean> activeError = this.AddTamReadonlyRegister(needsShadow ? shadow.Error : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Error", "-", "Indicates error state", new RegisterTagAttribute("ControllerError", "Current"));
        }
        #endregion

        #region Factory method
        internal static CurrentControllerOutput CreateCurrentControllerOutput(RegisterComposite parent, CurrentControllerOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new CurrentControllerOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new CurrentControllerOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        #endregion

        #region Fields
        /// <summary>Actual current of the iD controller</summary>
        [Browsable(false), Description("Actual current of the iD controller [A]")]
        public TamReadonlyRegister<Single> ActualCurrentD {
            get {
                return this[0] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Current error of the iD controller</summary>
        [Browsable(false), Description("Current error of the iD controller [A]")]
        public TamReadonlyRegister<Single> CurrentErrorD {
            get {
                return this[1] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Control output voltage uD</summary>
        [Browsable(false), Description("Control output voltage uD [V]")]
        public TamReadonlyRegister<Single> ControlOutputVoltageD {
            get {
                return this[2] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Actual current of the iQ controller</summary>
        [Browsable(false), Description("Actual current of the iQ controller [A]")]
        public TamReadonlyRegister<Single> ActualCurrentQ {
            get {
                return this[3] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Current error of the iQ controller</summary>
        [Browsable(false), Description("Current error of the iQ controller [A]")]
        public TamReadonlyRegister<Single> CurrentErrorQ {
            get {
                return this[4] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>PI-Controller output voltage iQ</summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("PI-Controller output voltage iQ [V]")]
        public TamReadonlyRegister<Single> ControllerOutputQWithoutTestSignal {
            get {
                return this[5] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Control output voltage uQ</summary>
        [Browsable(false), Description("Control output voltage uQ [V]")]
        public TamReadonlyRegister<Single> ControlOutputVoltageQ {
            get {
                return this[6] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>The actual electrical commutation angle</summary>
        [Browsable(false), Description("The actual electrical commutation angle [rad]")]
        public TamReadonlyRegister<Single> CommutationAngle {
            get {
                return this[7] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Cosine of the commutation angle</summary>
        [Browsable(false), Description("Cosine of the commutation angle [1]")]
        public TamReadonlyRegister<Single> CosinePhi {
            get {
                return this[8] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Sine of the commutation angle</summary>
        [Browsable(false), Description("Sine of the commutation angle [1]")]
        public TamReadonlyRegister<Single> SinePhi {
            get {
                return this[9] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>PWM/SVM output phases</summary>
        [Browsable(false), Description("PWM/SVM output phases")]
        public PhaseMembers PwmRatio {
            get {
                return this[10] as PhaseMembers;
            }
        }
        /// <summary>Actual current of motor phases</summary>
        [Browsable(false), Description("Actual current of motor phases [A]")]
        public PhaseMembers ActualCurrent {
            get {
                return this[11] as PhaseMembers;
            }
        }
        /// <summary>Actual current squared</summary>
        [Browsable(false), Description("Actual current squared [A^2]")]
        public TamReadonlyRegister<Single> ActualCurrentSquare {
            get {
                return this[12] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Make the enclosing struct divisable by 8</summary>
        TamRegister<Int32> Pad {
            get {
                return this[13] as TamRegister<Int32>;
            }
        }
        /// <summary>Current square filtered by motor time constant</summary>
        [Browsable(false), Description("Current square filtered by motor time constant [A^2]")]
        public PhaseMembers ContinuousCurrentSquaredMotor {
            get {
                return this[14] as PhaseMembers;
            }
        }
        /// <summary>Current square filtered by drive time constant</summary>
        [Browsable(false), Description("Current square filtered by drive time constant [A^2]")]
        public PhaseMembers ContinuousCurrentSquaredDrive {
            get {
                return this[15] as PhaseMembers;
            }
        }
        /// <summary>Indicates enabled state</summary>
        [Browsable(false), Description("Indicates enabled state")]
        public TamReadonlyRegister<Boolean> Enabled {
            get {
                return this[16] as TamReadonlyRegister<Boolean>;
            }
        }
        /// <summary>Indicates error state</summary>
        [Browsable(false), Description("Indicates error state")]
        public TamReadonlyRegister<Boolean> Error {
            get {
                return this[17] as TamReadonlyRegister<Boolean>;
            }
        }
        #endregion

        #region Overrides
        /// <summary>The address of the shadow register</summary>
        /// <returns>Address of the shadow register</returns>
        public override uint ShadowOffset {
            get {
                return ((IRegisterComponent)shadow).Offset;
            }
        }
        /// <summary>Returns whether the register component can be committed.</summary>
        /// <returns>Whether the register component can be committed.</returns>
        public override bool IsCommittable {
            get {
                return this != shadow;
            }
        }
        #endregion
    }

    /// <summary>
    /// Only for testing eg. the current controller transfer function in closed loop
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974"), SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public sealed class TestGeneratorOutput : RegisterComposite {
        private TestGeneratorOutput shadow;

        #region Constructor

        /// <summary>Creates an object of type TestGeneratorOutput.</summary>
        /// <param name="parent">the aggregating parent, or null if none</param>
        /// <param name="shadow">the shadow register, or null if the component itself is the shadow</param>
        /// <param name="offset">address of the register</param>
        /// <param name="access">register access type</param>
        /// <param name="browsableState">browsability in property grids</param>
        /// <param name="name">the name of the register component</param>
        /// <param name="unit">the unit of the register component</param>
        /// <param name="description">textual description</param>
        /// <param name="tags">metadata that tools have given to register component</param>
        private TestGeneratorOutput(RegisterComposite parent, TestGeneratorOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;

            // TestSignal
            TamReadonlyRegister<Single> activeTestSignal = this.AddTamReadonlyRegister(needsShadow ? shadow.TestSignal : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal", "", "Test signal added to the specified output", new RegisterTagAttribute("AxisSignals.CurrentControllerTestSignal"), new RegisterTagAttribute("AxisSignals.PositionControllerTestSignal"));
            // TestSignalFrameCount
            TamRegister<Int32> activeTestSignalFrameCount = this.AddTamRegister(needsShadow ? shadow.TestSignalFrameCount : null, needsShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "TestSignalFrameCount", "1", "Actual frame count of the test signal");
        }
        #endregion

        #region Factory method
        internal static TestGeneratorOutput CreateTestGeneratorOutput(RegisterComposite parent, TestGeneratorOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new TestGeneratorOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new TestGeneratorOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        #endregion

        #region Fields
        /// <summary>Test signal added to the specified output</summary>
        [Browsable(false), Description("Test signal added to the specified output []")]
        public TamReadonlyRegister<Single> TestSignal {
            get {
                return this[0] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Actual frame count of the test signal</summary>
        TamRegister<Int32> TestSignalFrameCount {
            get {
                return this[1] as TamRegister<Int32>;
            }
        }
        #endregion

        #region Overrides
        /// <summary>The address of the shadow register</summary>
        /// <returns>Address of the shadow register</returns>
        public override uint ShadowOffset {
            get {
                return ((IRegisterComponent)shadow).Offset;
            }
        }
        /// <summary>Returns whether the register component can be committed.</summary>
        /// <returns>Whether the register component can be committed.</returns>
        public override bool IsCommittable {
            get {
                return this != shadow;
            }
        }
        #endregion
    }

    /// <summary>
    /// Only for testing the angle search algorithms
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class AngleSearchSignalOutput : RegisterComposite {
        private AngleSearchSignalOutput shadow;

        #region Constructor

        /// <summary>Creates an object of type AngleSearchSignalOutput.</summary>
        /// <param name="parent">the aggregating parent, or null if none</param>
        /// <param name="shadow">the shadow register, or null if the component itself is the shadow</param>
        /// <param name="offset">address of the register</param>
        /// <param name="access">register access type</param>
        /// <param name="browsableState">browsability in property grids</param>
        /// <param name="name">the name of the register component</param>
        /// <param name="unit">the unit of the register component</param>
        /// <param name="description">textual description</param>
        /// <param name="tags">metadata that tools have given to register component</param>
        private AngleSearchSignalOutput(RegisterComposite parent, AngleSearchSignalOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;

            // SignalAmplitude
            TamReadonlyRegister<Single> activeSignalAmplitude = this.AddTamReadonlyRegister(needsShadow ? shadow.SignalAmplitude : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SignalAmplitude", "A", "Amplitude of gererated signal");
            // SignalAngle
            TamReadonlyRegister<Single> activeSignalAngle = this.AddTamReadonlyRegister(needsShadow ? shadow.SignalAngle : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SignalAngle", "rad", "Complex electrical angle of generated signal");
        }
        #endregion

        #region Factory method
        internal static AngleSearchSignalOutput CreateAngleSearchSignalOutput(RegisterComposite parent, AngleSearchSignalOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new AngleSearchSignalOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new AngleSearchSignalOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        #endregion

        #region Fields
        /// <summary>Amplitude of gererated signal</summary>
        [Browsable(false), Description("Amplitude of gererated signal [A]")]
        public TamReadonlyRegister<Single> SignalAmplitude {
            get {
                return this[0] as TamReadonlyRegister<Single>;
            }
        }
        /// <summary>Complex electrical angle of generated signal</summary>
        [Browsable(false), Description("Complex electrical angle of generated signal [rad]")]
        public TamReadonlyRegister<Single> SignalAngle {
            get {
                return this[1] as TamReadonlyRegister<Single>;
            }
        }
        #endregion

        #region Overrides
        /// <summary>The address of the shadow register</summary>
        /// <returns>Address of the shadow register</returns>
        public override uint ShadowOffset {
            get {
                return ((IRegisterComponent)shadow).Offset;
            }
        }
        /// <summary>Returns whether the register component can be committed.</summary>
        /// <returns>Whether the register component can be committed.</returns>
        public override bool IsCommittable {
            get {
                return this != shadow;
            }
        }
        #endregion
    }

    /// <summary>
    /// Read only registerliste der Axis-Signate
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974"), SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public sealed class AxisSignals : RegisterComposite {
        private AxisSignals shadow;

        #region Constructor

        /// <summary>Creates an object of type AxisSignals.</summary>
        /// <param name="parent">the aggregating parent, or null if none</param>
        /// <param name="shadow">the shadow register, or null if the component itself is the shadow</param>
        /// <param name="offset">address of the register</param>
        /// <param name="access">register access type</param>
        /// <param name="browsableState">browsability in property grids</param>
        /// <param name="name">the name of the register component</param>
        /// <param name="unit">the unit of the register component</param>
        /// <param name="description">textual description</param>
        /// <param name="tags">metadata that tools have given to register component</param>
        private AxisSignals(RegisterComposite parent, AxisSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;

            // General
            GeneralAxisOutput activeGeneral = GeneralAxisOutput.CreateGeneralAxisOutput(this, needsShadow ? shadow.General : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "General", "-", "Axis general output signals");
            this.AddComponent(activeGeneral);
            // PathPlanner
            PathPlannerOutput activePathPlanner = PathPlannerOutput.CreatePathPlannerOutput(this, needsShadow ? shadow.PathPlanner : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "PathPlanner", "-", "Path planner output signals");
            this.AddComponent(activePathPlanner);
            // PositionController
            PositionControllerOutput activePositionController = PositionControllerOutput.CreatePositionControllerOutput(this, needsShadow ? shadow.PositionController : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionController", "-", "Position controller output signals");
            this.AddComponent(activePositionController);
            // AngleSearch
            AngleSearchSignalOutput activeAngleSearch = AngleSearchSignalOutput.CreateAngleSearchSignalOutput(this, needsShadow ? shadow.AngleSearch : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "AngleSearch", "-", "Angle search signal generator output signals");
            this.AddComponent(activeAngleSearch);
            // PathInterpolator
            PathInterpolatorOutput activePathInterpolator = PathInterpolatorOutput.CreatePathInterpolatorOutput(this, needsShadow ? shadow.PathInterpolator : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "PathInterpolator", "-", "Path interpolator output signals");
            this.AddComponent(activePathInterpolator);
            // CurrentController
            CurrentControllerOutput activeCurrentController = CurrentControllerOutput.CreateCurrentControllerOutput(this, needsShadow ? shadow.CurrentController : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentController", "-", "Current controller output signals");
            this.AddComponent(activeCurrentController);
            // TestGenerator
            TestGeneratorOutput activeTestGenerator = TestGeneratorOutput.CreateTestGeneratorOutput(this, needsShadow ? shadow.TestGenerator : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "TestGenerator", "-", "Test signal generator signals");
            this.AddComponent(activeTestGenerator);
            // OptionModuleAnalogInput
            TamReadonlyArray<Single> activeOptionModuleAnalogInput = this.AddTamReadonlyArray(needsShadow ? shadow.OptionModuleAnalogInput : null, needsShadow, 4, access & RegisterAccess.Read, EditorBrowsableState.Always, "OptionModuleAnalogInput", "-", "Option module analog input voltage [V]");
        }
        #endregion

        #region Factory method
        internal static AxisSignals CreateAxisSignals(RegisterComposite parent, AxisSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new AxisSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new AxisSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        #endregion

        #region Fields
        /// <summary>Axis general output signals</summary>
        [Browsable(false), Description("Axis general output signals")]
        public GeneralAxisOutput General {
            get {
                return this[0] as GeneralAxisOutput;
            }
        }
        /// <summary>Path planner output signals</summary>
        [Browsable(false), Description("Path planner output signals")]
        public PathPlannerOutput PathPlanner {
            get {
                return this[1] as PathPlannerOutput;
            }
        }
        /// <summary>Position controller output signals</summary>
        [Browsable(false), Description("Position controller output signals")]
        public PositionControllerOutput PositionController {
            get {
                return this[2] as PositionControllerOutput;
            }
        }
        /// <summary>Angle search signal generator output signals</summary>
        [Browsable(false), Description("Angle search signal generator output signals")]
        public AngleSearchSignalOutput AngleSearch {
            get {
                return this[3] as AngleSearchSignalOutput;
            }
        }
        /// <summary>Path interpolator output signals</summary>
        [Browsable(false), Description("Path interpolator output signals")]
        public PathInterpolatorOutput PathInterpolator {
            get {
                return this[4] as PathInterpolatorOutput;
            }
        }
        /// <summary>Current controller output signals</summary>
        [Browsable(false), Description("Current controller output signals")]
        public CurrentControllerOutput CurrentController {
            get {
                return this[5] as CurrentControllerOutput;
            }
        }
        /// <summary>Test signal generator signals</summary>
        [Browsable(false), Description("Test signal generator signals")]
        public TestGeneratorOutput TestGenerator {
            get {
                return this[6] as TestGeneratorOutput;
            }
        }
        /// <summary>Option module analog input voltage</summary>
        [Browsable(false), Description("Option module analog input voltage [V]")]
        public TamReadonlyArray<Single> OptionModuleAnalogInput {
            get {
                return this[7] as TamReadonlyArray<Single>;
            }
        }
        #endregion

        #region Overrides
        /// <summary>The address of the shadow register</summary>
        /// <returns>Address of the shadow register</returns>
        public override uint ShadowOffset {
            get {
                return ((IRegisterComponent)shadow).Offset;
            }
        }
        /// <summary>Returns whether the register component can be committed.</summary>
        /// <returns>Whether the register component can be committed.</returns>
        public override bool IsCommittable {
            get {
                return this != shadow;
            }
        }
        #endregion
    }
}
