using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using System.CodeDom.Compiler;
using System.ComponentModel;
namespace Melbenex.Tam.Rlid3 {
    /// <summary>
    /// <para>Composite to hold <c>PublicationParameters</c> array.</para>
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PublicationParametersArray : RegisterComposite {

        private PublicationParametersArray _shadow;

        /// <summary>Constructor.</summary>
        private PublicationParametersArray(RegisterComposite parent, PublicationParametersArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var containsShadow = shadow != null;
            _shadow = containsShadow ? shadow : this;

            for (var i = 0; i < length; i++) {
                var subregister = PublicationParameters.CreatePublicationParameters(this, containsShadow ? shadow[i] : null, containsShadow, ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description);
                AddComponent(subregister);
            }
        }

        internal static PublicationParametersArray CreatePublicationParametersArray(
            RegisterComposite parent,
            PublicationParametersArray shadow,
            bool needsShadow,
            uint offset,
            int length,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags) {

            if (shadow == null && needsShadow) {
                shadow = new PublicationParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += ((RegisterComponent)shadow).SingleSize;
            }
            return new PublicationParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
        }
        /// <summary>The number of elements in the array.</summary>
        /// <value>The number of elemente in the array.</value>
        /// <remarks>This property ist duplicated in order to be visible in TAM.</remarks>
        [Category("Register"), Description("The number of elements in the register array")]
        public new int Length {
            get { return base.Count; }
        }

        /// <summary>Determines whether the composite is an array.</summary>
        /// <value><see langword="true"/> if the composite is an array;
        ///   otherwise, <see langword="false"/>.</value>
        public override bool IsArray {
            get { return true; }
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

        /// <summary>Gets the specified item.</summary>
        /// <param name="index">The index.</param>
        /// <returns>The <c>PublicationParameters</c> at given <paramref name="index"></paramref>.</returns>
        public new PublicationParameters this[int index]
        {
            get {return base[index] as PublicationParameters;}
        }

        /// <summary>
        /// Determines which Image is used in TAM
        /// </summary>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage
        {
            get
            {
                return TamNodeImage.RegisterComponentArray;
            }
        }
    }
    /// <summary>
    /// <para>Composite to hold <c>SubscriptionParameters</c> array.</para>
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class SubscriptionParametersArray : RegisterComposite {

        private SubscriptionParametersArray _shadow;

        /// <summary>Constructor.</summary>
        private SubscriptionParametersArray(RegisterComposite parent, SubscriptionParametersArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var containsShadow = shadow != null;
            _shadow = containsShadow ? shadow : this;

            for (var i = 0; i < length; i++) {
                var subregister = SubscriptionParameters.CreateSubscriptionParameters(this, containsShadow ? shadow[i] : null, containsShadow, ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description);
                AddComponent(subregister);
            }
        }

        internal static SubscriptionParametersArray CreateSubscriptionParametersArray(
            RegisterComposite parent,
            SubscriptionParametersArray shadow,
            bool needsShadow,
            uint offset,
            int length,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags) {

            if (shadow == null && needsShadow) {
                shadow = new SubscriptionParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += ((RegisterComponent)shadow).SingleSize;
            }
            return new SubscriptionParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
        }
        /// <summary>The number of elements in the array.</summary>
        /// <value>The number of elemente in the array.</value>
        /// <remarks>This property ist duplicated in order to be visible in TAM.</remarks>
        [Category("Register"), Description("The number of elements in the register array")]
        public new int Length {
            get { return base.Count; }
        }

        /// <summary>Determines whether the composite is an array.</summary>
        /// <value><see langword="true"/> if the composite is an array;
        ///   otherwise, <see langword="false"/>.</value>
        public override bool IsArray {
            get { return true; }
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

        /// <summary>Gets the specified item.</summary>
        /// <param name="index">The index.</param>
        /// <returns>The <c>SubscriptionParameters</c> at given <paramref name="index"></paramref>.</returns>
        public new SubscriptionParameters this[int index]
        {
            get {return base[index] as SubscriptionParameters;}
        }

        /// <summary>
        /// Determines which Image is used in TAM
        /// </summary>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage
        {
            get
            {
                return TamNodeImage.RegisterComponentArray;
            }
        }
    }
    /// <summary>
    /// <para>Composite to hold <c>Axis</c> array.</para>
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class AxisArray : RegisterComposite {

        private AxisArray _shadow;

        /// <summary>Constructor.</summary>
        private AxisArray(RegisterComposite parent, AxisArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var containsShadow = shadow != null;
            _shadow = containsShadow ? shadow : this;

            for (var i = 0; i < length; i++) {
                var subregister = Axis.CreateAxis(this, containsShadow ? shadow[i] : null, containsShadow, ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description);
                AddComponent(subregister);
            }
        }

        internal static AxisArray CreateAxisArray(
            RegisterComposite parent,
            AxisArray shadow,
            bool needsShadow,
            uint offset,
            int length,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags) {

            if (shadow == null && needsShadow) {
                shadow = new AxisArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += ((RegisterComponent)shadow).SingleSize;
            }
            return new AxisArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
        }
        /// <summary>The number of elements in the array.</summary>
        /// <value>The number of elemente in the array.</value>
        /// <remarks>This property ist duplicated in order to be visible in TAM.</remarks>
        [Category("Register"), Description("The number of elements in the register array")]
        public new int Length {
            get { return base.Count; }
        }

        /// <summary>Determines whether the composite is an array.</summary>
        /// <value><see langword="true"/> if the composite is an array;
        ///   otherwise, <see langword="false"/>.</value>
        public override bool IsArray {
            get { return true; }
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

        /// <summary>Gets the specified item.</summary>
        /// <param name="index">The index.</param>
        /// <returns>The <c>Axis</c> at given <paramref name="index"></paramref>.</returns>
        public new Axis this[int index]
        {
            get {return base[index] as Axis;}
        }

        /// <summary>
        /// Determines which Image is used in TAM
        /// </summary>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage
        {
            get
            {
                return TamNodeImage.RegisterComponentArray;
            }
        }
    }
    /// <summary>
    /// <para>Composite to hold <c>PositionControllerOutput</c> registers.</para>
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PositionControllerOutput : RegisterComposite {

        private PositionControllerOutput _shadow;

        /// <summary>Constructor.</summary>
        private PositionControllerOutput(RegisterComposite parent, PositionControllerOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var containsShadow = shadow != null;
            _shadow = containsShadow ? shadow : this;

            AddTamReadonlyRegister<Float40>(containsShadow ? shadow.ActualPosition : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPosition", "m or rad", "Actual measured position/angle", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.ActualPosition", null, RegisterTagInheritance.Inherit), new RegisterTagAttribute("AxisSignals.ActualPositionFloat", null, RegisterTagInheritance.Inherit)});
            AddTamReadonlyRegister<float>(containsShadow ? shadow.PositionError : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionError", "m or rad", "Actual position/angle error", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PositionError", null, RegisterTagInheritance.Inherit)});
            AddTamReadonlyRegister<float>(containsShadow ? shadow.PositionControlOutput : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionControlOutput", "A", "Position controller output");
            AddTamReadonlyRegister<float>(containsShadow ? shadow.FeedForwardOutput : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FeedForwardOutput", "A", "Feed forward output");
            AddTamReadonlyRegister<float>(containsShadow ? shadow.ControllerOutput : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControllerOutput", "A", "Controller output (positionControlOutput+feedForwardOutput)");
            AddTamReadonlyRegister<float>(containsShadow ? shadow.ControlOutputCurrentD : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputCurrentD", "A", "Control output current iD");
            AddTamReadonlyRegister<float>(containsShadow ? shadow.ControlOutputCurrentQ : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputCurrentQ", "A", "Control output current iQ", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PositionControllerOutputCurrentQ", null)});
            AddTamReadonlyRegister<Float40>(containsShadow ? shadow.LatchedPosition : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPosition", "m or rad", "Latched position/angle at last index position");
            AddTamReadonlyRegister<float>(containsShadow ? shadow.TestSignal : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal", "m or rad or A", "Test signal added to the position controller input or output", new RegisterTagAttribute[]{new RegisterTagAttribute("AxisSignals.PositionControllerTestSignal", null)});
            AddTamReadonlyRegister<bool>(containsShadow ? shadow.Aligned : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Aligned", "-", "Indicates if rotor is aligned during startup phase");
            AddTamReadonlyRegister<float>(containsShadow ? shadow.AlignAngle : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AlignAngle", "rad", "Angle which was found by automatic rotor alignment");
            AddTamReadonlyRegister<bool>(containsShadow ? shadow.Enabled : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Enabled", "-", "Indicates enabled state");
            AddTamReadonlyRegister<bool>(containsShadow ? shadow.Error : null, containsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Error", "-", "Indicates error state");
        }

        internal static PositionControllerOutput CreatePositionControllerOutput(
            RegisterComposite parent,
            PositionControllerOutput shadow,
            bool needsShadow,
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags) {

            if (shadow == null && needsShadow) {
                shadow = new PositionControllerOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += ((RegisterComponent)shadow).SingleSize;
            }
            return new PositionControllerOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        /// <summary>Actual measured position/angle [m or rad]</summary>
        [Browsable(false), Description("Actual measured position/angle [m or rad]")]
        public TamReadonlyRegister<Float40> ActualPosition
        {
            get
            {
                return base[0] as TamReadonlyRegister<Float40>;
            }
        }

        /// <summary>Actual position/angle error [m or rad]</summary>
        [Browsable(false), Description("Actual position/angle error [m or rad]")]
        public TamReadonlyRegister<float> PositionError
        {
            get
            {
                return base[1] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Position controller output [A]</summary>
        [Browsable(false), Description("Position controller output [A]")]
        public TamReadonlyRegister<float> PositionControlOutput
        {
            get
            {
                return base[2] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Feed forward output [A]</summary>
        [Browsable(false), Description("Feed forward output [A]")]
        public TamReadonlyRegister<float> FeedForwardOutput
        {
            get
            {
                return base[3] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Controller output (positionControlOutput+feedForwardOutput) [A]</summary>
        [Browsable(false), Description("Controller output (positionControlOutput+feedForwardOutput) [A]")]
        public TamReadonlyRegister<float> ControllerOutput
        {
            get
            {
                return base[4] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Control output current iD [A]</summary>
        [Browsable(false), Description("Control output current iD [A]")]
        public TamReadonlyRegister<float> ControlOutputCurrentD
        {
            get
            {
                return base[5] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Control output current iQ [A]</summary>
        [Browsable(false), Description("Control output current iQ [A]")]
        public TamReadonlyRegister<float> ControlOutputCurrentQ
        {
            get
            {
                return base[6] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Latched position/angle at last index position [m or rad]</summary>
        [Browsable(false), Description("Latched position/angle at last index position [m or rad]")]
        public TamReadonlyRegister<Float40> LatchedPosition
        {
            get
            {
                return base[7] as TamReadonlyRegister<Float40>;
            }
        }

        /// <summary>Test signal added to the position controller input or output [m or rad or A]</summary>
        [Browsable(false), Description("Test signal added to the position controller input or output [m or rad or A]")]
        public TamReadonlyRegister<float> TestSignal
        {
            get
            {
                return base[8] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Indicates if rotor is aligned during startup phase</summary>
        [Browsable(false), Description("Indicates if rotor is aligned during startup phase")]
        public TamReadonlyRegister<bool> Aligned
        {
            get
            {
                return base[9] as TamReadonlyRegister<bool>;
            }
        }

        /// <summary>Angle which was found by automatic rotor alignment [rad]</summary>
        [Browsable(false), Description("Angle which was found by automatic rotor alignment [rad]")]
        public TamReadonlyRegister<float> AlignAngle
        {
            get
            {
                return base[10] as TamReadonlyRegister<float>;
            }
        }

        /// <summary>Indicates enabled state</summary>
        [Browsable(false), Description("Indicates enabled state")]
        public TamReadonlyRegister<bool> Enabled
        {
            get
            {
                return base[11] as TamReadonlyRegister<bool>;
            }
        }

        /// <summary>Indicates error state</summary>
        [Browsable(false), Description("Indicates error state")]
        public TamReadonlyRegister<bool> Error
        {
            get
            {
                return base[12] as TamReadonlyRegister<bool>;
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
