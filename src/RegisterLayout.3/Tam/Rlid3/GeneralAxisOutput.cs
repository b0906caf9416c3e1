namespace Melbenex.Tam.Rlid3 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;
    /// <summary>
    /// General axis output signals in all modes
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class GeneralAxisOutput : RegisterComposite {
        // Keeps a reference to the shadow register bank (only set for committable links)
        GeneralAxisOutput shadow;
        /// <summary>
        /// Initializes a new instance of the register bank with
        /// the name "GeneralAxisOutput".
        /// </summary>
        /// <param name="offset">
        /// Base address of the register bank.
        /// </param>
        /// <param name="access">
        /// <see cref="RegisterAccess.Read"/> for read-only access,
        /// <see cref="RegisterAccess.ReadWrite"/> for read-write access.
        /// </param>
        /// <param name="browsableState">
        /// The initial <see cref="EditorBrowsableState"/> when displayed
        /// in the property grid.
        /// </param>
        private GeneralAxisOutput(RegisterComposite parent, GeneralAxisOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            bool hasShadow = shadow != null;
            this.shadow = hasShadow ? shadow : this;
            TamReadonlyRegister<AxisState> axisStateRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.AxisState : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AxisState", "-", "Axis state", new RegisterTagAttribute("AxisSignals.State", null));
            TamReadonlyRegister<AxisErrorIdentification> axisErrorRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.AxisError : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AxisError", "-", "Axis error identification", new RegisterTagAttribute("AxisSignals.Error", null));
            TamReadonlyRegister<int> tamRequestRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.TamRequest : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies the last axis command request", new RegisterTagAttribute("AxisSignals.TamRequest", null));
            if (tamRequestRegister != null) {
                tamRequestRegister.Converter = new HexRegisterValueConverter(tamRequestRegister);
            }
            TamReadonlyRegister<uint> commandTimestampRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.CommandTimestamp : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommandTimestamp", "10us", "Timestamp when the last axis command was copied", new RegisterTagAttribute("InternalTags.CommandTime", "Axis"));
            if (commandTimestampRegister != null) {
                commandTimestampRegister.Converter = new HexRegisterValueConverter<uint>(commandTimestampRegister);
            }
            TamReadonlyRegister<bool> encoderIndexRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.EncoderIndex : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "EncoderIndex", "-", "State of encoder index");
            TamReadonlyRegister<bool> encoderIndexLatchRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.EncoderIndexLatch : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "EncoderIndexLatch", "-", "State of encoder index latch");
            TamReadonlyRegister<float> analogEncoderSineRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.AnalogEncoderSine : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AnalogEncoderSine", "V", "Analog encoder sine signal after compensation", new RegisterTagAttribute("AxisSignals.AnalogEncoderSine", null));
            TamReadonlyRegister<float> analogEncoderCosineRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.AnalogEncoderCosine : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AnalogEncoderCosine", "V", "Analog encoder cosine signal after compensation", new RegisterTagAttribute("AxisSignals.AnalogEncoderCosine", null));
            TamReadonlyRegister<int> latchedPositionCountRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.LatchedPositionCount : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPositionCount", "1", "Latched position/angle count at last index position");
            TamReadonlyRegister<int> latchedPositionCountHighRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.LatchedPositionCountHigh : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPositionCountHigh", "1", "Latched position/angle count highword at last index position");
            TamReadonlyRegister<int> commutationAngleCountRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.CommutationAngleCount : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommutationAngleCount", "1", "Actual measured commutation angle count");
            TamReadonlyRegister<int> actualPositionCountRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.ActualPositionCount : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPositionCount", "1", "Actual measured position/angle count", new RegisterTagAttribute("AxisSignals.PositionCount", null));
            TamReadonlyRegister<int> actualPositionCountHighRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.ActualPositionCountHigh : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPositionCountHigh", "1", "Actual measured position/angle count highword");
            TamReadonlyRegister<float> actualCurrentARegister = this.AddTamReadonlyRegister(hasShadow ? shadow.ActualCurrentA : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentA", "A", "Actual measured current IA");
            TamReadonlyRegister<float> actualCurrentCRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.ActualCurrentC : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentC", "A", "Actual measured current IC (for BLDC and AC only)");
            TamRegister<float> offsetCommutationAngleEncoderAngleRegister = this.AddTamRegister(hasShadow ? shadow.OffsetCommutationAngleEncoderAngle : null, hasShadow, access & (RegisterAccess.Write | RegisterAccess.ReadWrite), EditorBrowsableState.Always, "OffsetCommutationAngleEncoderAngle", "rad", "Offset between commutation angle and commutation angle derived from actual position", new RegisterTagAttribute("AxisSignals.CommutationToEncoderAngle", null));
        }

        internal static GeneralAxisOutput CreateGeneralAxisOutput(RegisterComposite parent, GeneralAxisOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new GeneralAxisOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new GeneralAxisOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        /// <summary>
        /// Axis state
        /// </summary>
        [Browsable(false), Description("Axis state")]
        public TamReadonlyRegister<AxisState> AxisState {
            get { return this[0] as TamReadonlyRegister<AxisState>; }
        }

        /// <summary>
        /// Axis error identification
        /// </summary>
        [Browsable(false), Description("Axis error identification")]
        public TamReadonlyRegister<AxisErrorIdentification> AxisError {
            get { return this[1] as TamReadonlyRegister<AxisErrorIdentification>; }
        }

        /// <summary>
        /// Identifies the last axis command request [struct]
        /// </summary>
        [Browsable(false), Description("Identifies the last axis command request [struct]")]
        public TamReadonlyRegister<int> TamRequest {
            get { return this[2] as TamReadonlyRegister<int>; }
        }

        /// <summary>
        /// Timestamp when the last axis command was copied [10us]
        /// </summary>
        [Browsable(false), Description("Timestamp when the last axis command was copied [10us]")]
        public TamReadonlyRegister<uint> CommandTimestamp {
            get { return this[3] as TamReadonlyRegister<uint>; }
        }

        /// <summary>
        /// State of encoder index
        /// </summary>
        [Browsable(false), Description("State of encoder index")]
        public TamReadonlyRegister<bool> EncoderIndex {
            get { return this[4] as TamReadonlyRegister<bool>; }
        }

        /// <summary>
        /// State of encoder index latch
        /// </summary>
        [Browsable(false), Description("State of encoder index latch")]
        public TamReadonlyRegister<bool> EncoderIndexLatch {
            get { return this[5] as TamReadonlyRegister<bool>; }
        }

        /// <summary>
        /// Analog encoder sine signal after compensation [V]
        /// </summary>
        [Browsable(false), Description("Analog encoder sine signal after compensation [V]")]
        public TamReadonlyRegister<float> AnalogEncoderSine {
            get { return this[6] as TamReadonlyRegister<float>; }
        }

        /// <summary>
        /// Analog encoder cosine signal after compensation [V]
        /// </summary>
        [Browsable(false), Description("Analog encoder cosine signal after compensation [V]")]
        public TamReadonlyRegister<float> AnalogEncoderCosine {
            get { return this[7] as TamReadonlyRegister<float>; }
        }

        /// <summary>
        /// Latched position/angle count at last index position [1]
        /// </summary>
        [Browsable(false), Description("Latched position/angle count at last index position [1]")]
        public TamReadonlyRegister<int> LatchedPositionCount {
            get { return this[8] as TamReadonlyRegister<int>; }
        }

        /// <summary>
        /// Latched position/angle count highword at last index position [1]
        /// </summary>
        [Browsable(false), Description("Latched position/angle count highword at last index position [1]")]
        public TamReadonlyRegister<int> LatchedPositionCountHigh {
            get { return this[9] as TamReadonlyRegister<int>; }
        }

        /// <summary>
        /// Actual measured commutation angle count [1]
        /// </summary>
        [Browsable(false), Description("Actual measured commutation angle count [1]")]
        public TamReadonlyRegister<int> CommutationAngleCount {
            get { return this[10] as TamReadonlyRegister<int>; }
        }

        /// <summary>
        /// Actual measured position/angle count [1]
        /// </summary>
        [Browsable(false), Description("Actual measured position/angle count [1]")]
        public TamReadonlyRegister<int> ActualPositionCount {
            get { return this[11] as TamReadonlyRegister<int>; }
        }

        /// <summary>
        /// Actual measured position/angle count highword [1]
        /// </summary>
        [Browsable(false), Description("Actual measured position/angle count highword [1]")]
        public TamReadonlyRegister<int> ActualPositionCountHigh {
            get { return this[12] as TamReadonlyRegister<int>; }
        }

        /// <summary>
        /// Actual measured current IA [A]
        /// </summary>
        [Browsable(false), Description("Actual measured current IA [A]")]
        public TamReadonlyRegister<float> ActualCurrentA {
            get { return this[13] as TamReadonlyRegister<float>; }
        }

        /// <summary>
        /// Actual measured current IC (for BLDC and AC only) [A]
        /// </summary>
        [Browsable(false), Description("Actual measured current IC (for BLDC and AC only) [A]")]
        public TamReadonlyRegister<float> ActualCurrentC {
            get { return this[14] as TamReadonlyRegister<float>; }
        }

        /// <summary>
        /// Offset between commutation angle and commutation angle derived from actual position [rad]
        /// </summary>
        [Browsable(false), Description("Offset between commutation angle and commutation angle derived from actual position [rad]")]
        public TamRegister<float> OffsetCommutationAngleEncoderAngle {
            get { return this[15] as TamRegister<float>; }
        }

        /// <inheritdoc/>
        public override uint ShadowOffset {
            get { IRegisterComponent result = this.shadow; return result.Offset; }
        }

        /// <inheritdoc/>
        public override bool IsCommittable {
            get { return this != this.shadow; }
        }
    }
}
