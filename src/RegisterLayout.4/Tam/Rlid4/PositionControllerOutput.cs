namespace Melbenex.Tam.Rlid4 {
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using System.CodeDom.Compiler;
	using System.ComponentModel;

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
}
