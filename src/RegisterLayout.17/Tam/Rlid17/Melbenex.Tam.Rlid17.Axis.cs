namespace Melbenex.Tam.Rlid17 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;

[GeneratedCode("RegistersToCsharp.xsl", "24974")]
public sealed class GeneralAxisOutput : RegisterComposite {
	private GeneralAxisOutput shadow;
	private GeneralAxisOutput(RegisterComposite parent, GeneralAxisOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		bool isShadowed = shadow != null;
		this.shadow = isShadowed ? shadow : this;
		var @AxisState = AddTamReadonlyRegister<AxisState>(isShadowed ? shadow.AxisState : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "AxisState", "-", "Axis state", new RegisterTagAttribute("AxisSignals.State", null));
		var @AxisError = AddTamReadonlyRegister<AxisErrorIdentification>(isShadowed ? shadow.AxisError : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "AxisError", "-", "Axis error identification", new RegisterTagAttribute("AxisSignals.Error", null));
		var @InputBits = AddTamReadonlyRegister<int>(isShadowed ? shadow.InputBits : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "InputBits", "-", "Digital input bits (ExtIn(1:0) [b7:b6]; DigIn(5:0) [b5:b0])");
		if (@InputBits != null) { @InputBits.Converter = new HexRegisterValueConverter(@InputBits); }
		var @LedStatus = AddTamReadonlyRegister<LedColor>(isShadowed ? shadow.LedStatus : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "LedStatus", "-", "Control for LED Status, Green=1, Red=2");
		var @TamRequest = AddTamReadonlyRegister<int>(isShadowed ? shadow.TamRequest : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies the last axis command request", new RegisterTagAttribute("AxisSignals.TamRequest", null));
		if (@TamRequest != null) { @TamRequest.Converter = new HexRegisterValueConverter(@TamRequest); }
		var @CommandTimestamp = AddTamReadonlyRegister<uint>(isShadowed ? shadow.CommandTimestamp : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommandTimestamp", "10us", "Timestamp when the last axis command was copied", new RegisterTagAttribute("InternalTags.CommandTime", "Axis"));
		if (@CommandTimestamp != null) { @CommandTimestamp.Converter = new HexRegisterValueConverter<UInt32>(@CommandTimestamp); }
		var @MotorTemperature = AddTamReadonlyRegister<float>(isShadowed ? shadow.MotorTemperature : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "MotorTemperature", "°C", "Temperature of the motor");
		var @PowerStageTemperature = AddTamReadonlyRegister<float>(isShadowed ? shadow.PowerStageTemperature : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "PowerStageTemperature", "°C", "Temperature of power stage");
		var @EncoderAmplitudeState = AddTamReadonlyRegister<int>(isShadowed ? shadow.EncoderAmplitudeState : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "EncoderAmplitudeState", "-", "State of the encoder amplitude (0=good, 1=warning, 2=error, 4=supply short)");
		var @EncoderIndex = AddTamReadonlyRegister<bool>(isShadowed ? shadow.EncoderIndex : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "EncoderIndex", "-", "State of encoder index");
		var @EncoderIndexLatch = AddTamReadonlyRegister<bool>(isShadowed ? shadow.EncoderIndexLatch : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "EncoderIndexLatch", "-", "State of encoder index latch");
		var @AnalogEncoderSine = AddTamReadonlyRegister<float>(isShadowed ? shadow.AnalogEncoderSine : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "AnalogEncoderSine", "1", "Analog encoder sine signal after compensation", new RegisterTagAttribute("AxisSignals.AnalogEncoderSine", null));
		var @AnalogEncoderCosine = AddTamReadonlyRegister<float>(isShadowed ? shadow.AnalogEncoderCosine : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "AnalogEncoderCosine", "1", "Analog encoder cosine signal after compensation", new RegisterTagAttribute("AxisSignals.AnalogEncoderCosine", null));
		var @LatchedPositionCount = AddTamReadonlyRegister<int>(isShadowed ? shadow.LatchedPositionCount : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPositionCount", "1", "Latched position count at last index position");
		var @LatchedPositionCountHigh = AddTamReadonlyRegister<int>(isShadowed ? shadow.LatchedPositionCountHigh : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "LatchedPositionCountHigh", "1", "Latched position count highword at last index position");
		var @CommutationAngleCount = AddTamReadonlyRegister<int>(isShadowed ? shadow.CommutationAngleCount : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommutationAngleCount", "1", "Actual measured commutation angle count");
		var @ActualPositionCount = AddTamReadonlyRegister<int>(isShadowed ? shadow.ActualPositionCount : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPositionCount", "1", "Actual measured position count", new RegisterTagAttribute("AxisSignals.PositionCount", null));
		var @ActualPositionCountHigh = AddTamReadonlyRegister<int>(isShadowed ? shadow.ActualPositionCountHigh : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualPositionCountHigh", "1", "Actual measured position count highword");
		var @MergedPlcStates = AddTamReadonlyRegister<int>(isShadowed ? shadow.MergedPlcStates : null, isShadowed, access & RegisterAccess.Read, EditorBrowsableState.Always, "MergedPlcStates", "struct", "The merged drive, axis and isoTama states used for PLC applications");
		if (@MergedPlcStates != null) { @MergedPlcStates.Converter = new HexRegisterValueConverter(@MergedPlcStates); }
		var @Pad = AddTamRegister<int>(isShadowed ? shadow.Pad : null, isShadowed, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad", "-", "Make the enclosing struct divisable by 8");
		var @InternalSignals = GeneralPurposeSignals.CreateGeneralPurposeSignals(this, isShadowed ? shadow.InternalSignals : null, isShadowed, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "InternalSignals", "-", "Internal signals to scope at 100kHz");
		AddComponent(@InternalSignals);
	}
	internal static GeneralAxisOutput CreateGeneralAxisOutput(RegisterComposite parent, GeneralAxisOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
		if ((shadow == null) && needsShadow) {
			shadow = new GeneralAxisOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
			offset += ((RegisterComponent)shadow).SingleSize;
		}
		return new GeneralAxisOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
	}

[Browsable(false)]
[Description("Axis state")]
public TamReadonlyRegister<AxisState> AxisState {
	get { return this[0] as TamReadonlyRegister<AxisState>; }
} // AxisState

[Browsable(false)]
[Description("Axis error identification")]
public TamReadonlyRegister<AxisErrorIdentification> AxisError {
	get { return this[1] as TamReadonlyRegister<AxisErrorIdentification>; }
} // AxisError

[Browsable(false)]
[Description("Digital input bits (ExtIn(1:0) [b7:b6]; DigIn(5:0) [b5:b0])")]
public TamReadonlyRegister<int> InputBits {
	get { return this[2] as TamReadonlyRegister<int>; }
} // InputBits

[Browsable(false)]
[Description("Control for LED Status, Green=1, Red=2")]
public TamReadonlyRegister<LedColor> LedStatus {
	get { return this[3] as TamReadonlyRegister<LedColor>; }
} // LedStatus

[Browsable(false)]
[Description("Identifies the last axis command request [struct]")]
public TamReadonlyRegister<int> TamRequest {
	get { return this[4] as TamReadonlyRegister<int>; }
} // TamRequest

[Browsable(false)]
[Description("Timestamp when the last axis command was copied [10us]")]
public TamReadonlyRegister<UInt32> CommandTimestamp {
	get { return this[5] as TamReadonlyRegister<UInt32>; }
} // CommandTimestamp

[Browsable(false)]
[Description("Temperature of the motor [°C]")]
public TamReadonlyRegister<float> MotorTemperature {
	get { return this[6] as TamReadonlyRegister<float>; }
} // MotorTemperature

[Browsable(false)]
[Description("Temperature of power stage [°C]")]
public TamReadonlyRegister<float> PowerStageTemperature {
	get { return this[7] as TamReadonlyRegister<float>; }
} // PowerStageTemperature

[Browsable(false)]
[Description("State of the encoder amplitude (0=good, 1=warning, 2=error, 4=supply short)")]
public TamReadonlyRegister<int> EncoderAmplitudeState {
	get { return this[8] as TamReadonlyRegister<int>; }
} // EncoderAmplitudeState

[Browsable(false)]
[Description("State of encoder index")]
public TamReadonlyRegister<bool> EncoderIndex {
	get { return this[9] as TamReadonlyRegister<bool>; }
} // EncoderIndex

[Browsable(false)]
[Description("State of encoder index latch")]
public TamReadonlyRegister<bool> EncoderIndexLatch {
	get { return this[10] as TamReadonlyRegister<bool>; }
} // EncoderIndexLatch

[Browsable(false)]
[Description("Analog encoder sine signal after compensation [1]")]
public TamReadonlyRegister<float> AnalogEncoderSine {
	get { return this[11] as TamReadonlyRegister<float>; }
} // AnalogEncoderSine

[Browsable(false)]
[Description("Analog encoder cosine signal after compensation [1]")]
public TamReadonlyRegister<float> AnalogEncoderCosine {
	get { return this[12] as TamReadonlyRegister<float>; }
} // AnalogEncoderCosine

[Browsable(false)]
[Description("Latched position count at last index position [1]")]
public TamReadonlyRegister<int> LatchedPositionCount {
	get { return this[13] as TamReadonlyRegister<int>; }
} // LatchedPositionCount

[Browsable(false)]
[Description("Latched position count highword at last index position [1]")]
public TamReadonlyRegister<int> LatchedPositionCountHigh {
	get { return this[14] as TamReadonlyRegister<int>; }
} // LatchedPositionCountHigh

[Browsable(false)]
[Description("Actual measured commutation angle count [1]")]
public TamReadonlyRegister<int> CommutationAngleCount {
	get { return this[15] as TamReadonlyRegister<int>; }
} // CommutationAngleCount

[Browsable(false)]
[Description("Actual measured position count [1]")]
public TamReadonlyRegister<int> ActualPositionCount {
	get { return this[16] as TamReadonlyRegister<int>; }
} // ActualPositionCount

[Browsable(false)]
[Description("Actual measured position count highword [1]")]
public TamReadonlyRegister<int> ActualPositionCountHigh {
	get { return this[17] as TamReadonlyRegister<int>; }
} // ActualPositionCountHigh

[Browsable(false)]
[Description("The merged drive, axis and isoTama states used for PLC applications [struct]")]
public TamReadonlyRegister<int> MergedPlcStates {
	get { return this[18] as TamReadonlyRegister<int>; }
} // MergedPlcStates

private TamRegister<int> Pad {
	get { return this[19] as TamRegister<int>; }
} // Pad

[Browsable(false)]
[Description("Internal signals to scope at 100kHz")]
public GeneralPurposeSignals InternalSignals {
	get { return this[20] as GeneralPurposeSignals; }
} // InternalSignals

public override uint ShadowOffset {
	get { return ((IRegisterComponent)shadow).Offset; }
}

public override bool IsCommittable {
	get {
		return this != shadow;
	}
}
} // GeneralAxisOutput

}
