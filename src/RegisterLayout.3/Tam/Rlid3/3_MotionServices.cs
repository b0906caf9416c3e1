namespace Melbenex.Tam.Rlid3 {
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

/// <summary>
/// Contains registers shared by multiple services.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
public sealed class GeneralAxisCommands: global::Melbenex.Tam.Registers.RegisterComposite  {
private GeneralAxisCommands shadow;

GeneralAxisCommands(Melbenex.Tam.Registers.RegisterComposite parent, GeneralAxisCommands shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
    :base(parent, offset, access, browsableState, name, unit, description, tags) {
    var hasShadow = ((object)shadow) != null; 
    
    this.shadow = (hasShadow) ? shadow : this;
    
    var m_EncoderIndexLatchClear = base.AddTamRegister<bool>(((hasShadow) ? shadow.EncoderIndexLatchClear : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "EncoderIndexLatchClear", "-", @"This bit clears the encoder index latch and the latched position");
    var m_TamRequest = base.AddTamRegister<int>(((hasShadow) ? shadow.TamRequest : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "TamRequest", "struct", @"Identifies a new axis control request to serve", new Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.TamRequest", "Axis"));
    if (m_TamRequest != null) m_TamRequest.Converter = new Melbenex.Tam.Registers.HexRegisterValueConverter(m_TamRequest);
    var m_Event = base.AddTamReadonlyRegister<Melbenex.TriaLink.AxisEvent>(((hasShadow) ? shadow.Event : null), hasShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "Event", "-", @"Event for the axis state machine ", new Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.Event", "Axis"));
    var m_EventParameter = base.AddTamReadonlyRegister<int>(((hasShadow) ? shadow.EventParameter : null), hasShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "EventParameter", "-", @"Event parameter for the axis state machine ", new Melbenex.Tam.Registers.RegisterTagAttribute("InternalTags.EventParameter", "Axis"));
    }

    internal static GeneralAxisCommands CreateGeneralAxisCommands(Melbenex.Tam.Registers.RegisterComposite parent, GeneralAxisCommands shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
        if (shadow == null && needsShadow) {
            shadow = new GeneralAxisCommands(parent, 
                null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, 
                "<Shadow>", tags);
            offset += shadow.SingleSize;
        }
        return new GeneralAxisCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
/// <value>
/// This bit clears the encoder index latch and the latched position
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"This bit clears the encoder index latch and the latched position")]
public Melbenex.Tam.Registers.TamRegister<bool> EncoderIndexLatchClear {
    get { return base[0] as Melbenex.Tam.Registers.TamRegister<bool>; }
}
/// <value>
/// Identifies a new axis control request to serve [struct]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Identifies a new axis control request to serve [struct]")]
public Melbenex.Tam.Registers.TamRegister<int> TamRequest {
    get { return base[1] as Melbenex.Tam.Registers.TamRegister<int>; }
}
/// <value>
/// Event for the axis state machine 
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Event for the axis state machine ")]
public Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.AxisEvent> Event {
    get { return base[2] as Melbenex.Tam.Registers.TamReadonlyRegister<Melbenex.TriaLink.AxisEvent>; }
}
/// <value>
/// Event parameter for the axis state machine 
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Event parameter for the axis state machine ")]
public Melbenex.Tam.Registers.TamReadonlyRegister<int> EventParameter {
    get { return base[3] as Melbenex.Tam.Registers.TamReadonlyRegister<int>; }
}

public override UInt32 ShadowOffset { get {
    Melbenex.Tam.Registers.IRegisterComponent that = shadow;
    return that.Offset;
}}
public override Boolean IsCommittable { get {
    if (this == shadow) { unchecked {
        return false;
    }} else { unchecked {
        return true;
    }}
}}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
public sealed class PositionControllerTestSignalCommands: global::Melbenex.Tam.Registers.RegisterComposite  {
private PositionControllerTestSignalCommands shadow;

PositionControllerTestSignalCommands(Melbenex.Tam.Registers.RegisterComposite parent, PositionControllerTestSignalCommands shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
    :base(parent, offset, access, browsableState, name, unit, description, tags) {
    var hasShadow = ((object)shadow) != null; 
    this.shadow = (hasShadow) ? shadow : this;
    
    var m_Command = base.AddTamRegister<PositionControllerTestSignalCommand>(((hasShadow) ? shadow.Command : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Command", "-", @"Testsignal generator command");
    var m_Frequency0 = base.AddTamRegister<float>(((hasShadow) ? shadow.Frequency0 : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Frequency0", "Hz", @"Start frequency of the test signal");
    var m_Frequency1 = base.AddTamRegister<float>(((hasShadow) ? shadow.Frequency1 : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Frequency1", "Hz", @"End frequency of sweep of the test signal");
    var m_Amplitude = base.AddTamRegister<float>(((hasShadow) ? shadow.Amplitude : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Amplitude", "m or rad or A", @"Amplitude of the test signal added to the position controller input or output");
    var m_SineSignal = base.AddTamRegister<bool>(((hasShadow) ? shadow.SineSignal : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "SineSignal", "-", @"Defines if the test signal is sinusoidal [true] or rectangular puls train [false]");
    var m_AddToOutput = base.AddTamRegister<bool>(((hasShadow) ? shadow.AddToOutput : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "AddToOutput", "-", @"Defines where the test signal is to add (add to the position controller input or output)");
    var m_Duration = base.AddTamRegister<int>(((hasShadow) ? shadow.Duration : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Duration", "s", @"Duration that the test signal is applied after enabling it");
    }

    internal static PositionControllerTestSignalCommands CreatePositionControllerTestSignalCommands(Melbenex.Tam.Registers.RegisterComposite parent, PositionControllerTestSignalCommands shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
        if (shadow == null && needsShadow) {
            shadow = new PositionControllerTestSignalCommands(parent, 
                null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, 
                "<Shadow>", tags);
            offset += shadow.SingleSize;
        }
        return new PositionControllerTestSignalCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
/// <value>
/// Testsignal generator command
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Testsignal generator command")]
public Melbenex.Tam.Registers.TamRegister<PositionControllerTestSignalCommand> Command {
    get { return base[0] as Melbenex.Tam.Registers.TamRegister<PositionControllerTestSignalCommand>; }
}
/// <value>
/// Start frequency of the test signal [Hz]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Start frequency of the test signal [Hz]")]
public Melbenex.Tam.Registers.TamRegister<float> Frequency0 {
    get { return base[1] as Melbenex.Tam.Registers.TamRegister<float>; }
}
/// <value>
/// End frequency of sweep of the test signal [Hz]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"End frequency of sweep of the test signal [Hz]")]
public Melbenex.Tam.Registers.TamRegister<float> Frequency1 {
    get { return base[2] as Melbenex.Tam.Registers.TamRegister<float>; }
}
/// <value>
/// Amplitude of the test signal added to the position controller input or output [m or rad or A]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Amplitude of the test signal added to the position controller input or output [m or rad or A]")]
public Melbenex.Tam.Registers.TamRegister<float> Amplitude {
    get { return base[3] as Melbenex.Tam.Registers.TamRegister<float>; }
}
/// <value>
/// Defines if the test signal is sinusoidal [true] or rectangular puls train [false]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Defines if the test signal is sinusoidal [true] or rectangular puls train [false]")]
public Melbenex.Tam.Registers.TamRegister<bool> SineSignal {
    get { return base[4] as Melbenex.Tam.Registers.TamRegister<bool>; }
}
/// <value>
/// Defines where the test signal is to add (add to the position controller input or output)
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Defines where the test signal is to add (add to the position controller input or output)")]
public Melbenex.Tam.Registers.TamRegister<bool> AddToOutput {
    get { return base[5] as Melbenex.Tam.Registers.TamRegister<bool>; }
}
/// <value>
/// Duration that the test signal is applied after enabling it [s]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Duration that the test signal is applied after enabling it [s]")]
public Melbenex.Tam.Registers.TamRegister<int> Duration {
    get { return base[6] as Melbenex.Tam.Registers.TamRegister<int>; }
}

public override UInt32 ShadowOffset { get {
    Melbenex.Tam.Registers.IRegisterComponent that = shadow;
    return that.Offset;
}}
public override Boolean IsCommittable { get {
    if (this == shadow) { unchecked {
        return false;
    }} else { unchecked {
        return true;
    }}
}}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
public sealed class PositionControllerCommands: Melbenex.Tam.Registers.RegisterComposite  {
private PositionControllerCommands shadow;

PositionControllerCommands(Melbenex.Tam.Registers.RegisterComposite parent, PositionControllerCommands shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
    :base(parent, offset, access, browsableState, name, unit, description, tags) {
    var hasShadow = ((object)shadow) != null; 
    this.shadow = (hasShadow) ? shadow : this;
    
    var m_CommitParameter = base.AddTamRegister<bool>(((hasShadow) ? shadow.CommitParameter : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "CommitParameter", "-", @"Commit prepared parameters and calc internal parameters (commitGroup=PositionController)", new Melbenex.Tam.Registers.RegisterTagAttribute("CommitSwitch", "PositionController"));
    var m_TestSignal = PositionControllerTestSignalCommands.CreatePositionControllerTestSignalCommands(this, ((hasShadow) ? shadow.TestSignal : null), hasShadow, base.ComponentOffset, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "TestSignal", "-", @"Testsignal generator commands");
    this.AddComponent(m_TestSignal);
    }

    internal static PositionControllerCommands CreatePositionControllerCommands(Melbenex.Tam.Registers.RegisterComposite parent, PositionControllerCommands shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
        if (shadow == null && needsShadow) {
            shadow = new PositionControllerCommands(parent, 
                null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, 
                "<Shadow>", tags);
            offset += shadow.SingleSize;
        }
        return new PositionControllerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
/// <value>
/// Commit prepared parameters and calc internal parameters (commitGroup=PositionController)
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Commit prepared parameters and calc internal parameters (commitGroup=PositionController)")]
public Melbenex.Tam.Registers.TamRegister<bool> CommitParameter {
    get { return base[0] as Melbenex.Tam.Registers.TamRegister<bool>; }
}
/// <value>
/// Testsignal generator commands
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Testsignal generator commands")]
public PositionControllerTestSignalCommands TestSignal {
    get { return base[1] as PositionControllerTestSignalCommands; }
}

public override UInt32 ShadowOffset { get {
    Melbenex.Tam.Registers.IRegisterComponent that = shadow;
    return that.Offset;
}}
public override Boolean IsCommittable { get {
    if (this == shadow) { unchecked {
        return false;
    }} else { unchecked {
        return true;
    }}
}}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
public sealed class OriginTranslationCommands: Melbenex.Tam.Registers.RegisterComposite  {
private OriginTranslationCommands shadow;

OriginTranslationCommands(Melbenex.Tam.Registers.RegisterComposite parent, OriginTranslationCommands shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
    :base(parent, offset, access, browsableState, name, unit, description, tags) {
    var hasShadow = ((object)shadow) != null; 
    this.shadow = (hasShadow) ? shadow : this;
    
    var m_TranslatePositions = base.AddTamReadonlyRegister<bool>(((hasShadow) ? shadow.TranslatePositions : null), hasShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "TranslatePositions", "-", @"Translates the positions of interpolator, position controller and path planner coordinated");
    var m_TranslatePositionsInPositionController = base.AddTamReadonlyRegister<bool>(((hasShadow) ? shadow.TranslatePositionsInPositionController : null), hasShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "TranslatePositionsInPositionController", "-", @"Translates the positions of position controller");
    var m_PositionTranslation = base.AddTamRegister<Melbenex.TriaLink.Float40>(((hasShadow) ? shadow.PositionTranslation : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "PositionTranslation", "m or rad", @"The position translation to apply (xTranslated = xOld + positionTranslation)");
    }

    internal static OriginTranslationCommands CreateOriginTranslationCommands(Melbenex.Tam.Registers.RegisterComposite parent, OriginTranslationCommands shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
        if (shadow == null && needsShadow) {
            shadow = new OriginTranslationCommands(parent, 
                null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, 
                "<Shadow>", tags);
            offset += shadow.SingleSize;
        }
        return new OriginTranslationCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
/// <value>
/// Translates the positions of interpolator, position controller and path planner coordinated
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Translates the positions of interpolator, position controller and path planner coordinated")]
public Melbenex.Tam.Registers.TamReadonlyRegister<bool> TranslatePositions {
    get { return base[0] as Melbenex.Tam.Registers.TamReadonlyRegister<bool>; }
}
/// <value>
/// Translates the positions of position controller
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Translates the positions of position controller")]
public Melbenex.Tam.Registers.TamReadonlyRegister<bool> TranslatePositionsInPositionController {
    get { return base[1] as Melbenex.Tam.Registers.TamReadonlyRegister<bool>; }
}
/// <value>
/// The position translation to apply (xTranslated = xOld + positionTranslation) [m or rad]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"The position translation to apply (xTranslated = xOld + positionTranslation) [m or rad]")]
public Melbenex.Tam.Registers.TamRegister<Melbenex.TriaLink.Float40> PositionTranslation {
    get { return base[2] as Melbenex.Tam.Registers.TamRegister<Melbenex.TriaLink.Float40>; }
}

public override UInt32 ShadowOffset { get {
    Melbenex.Tam.Registers.IRegisterComponent that = shadow;
    return that.Offset;
}}
public override Boolean IsCommittable { get {
    if (this == shadow) { unchecked {
        return false;
    }} else { unchecked {
        return true;
    }}
}}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
public sealed class CurrentControllerTestSignalCommands: Melbenex.Tam.Registers.RegisterComposite  {
private CurrentControllerTestSignalCommands shadow;

CurrentControllerTestSignalCommands(Melbenex.Tam.Registers.RegisterComposite parent, CurrentControllerTestSignalCommands shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
    :base(parent, offset, access, browsableState, name, unit, description, tags) {
    var hasShadow = ((object)shadow) != null; 
    this.shadow = (hasShadow) ? shadow : this;
    
    var m_Command = base.AddTamRegister<Melbenex.TriaLink.CurrentControllerTestSignalCommand>(((hasShadow) ? shadow.Command : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Command", "-", @"Test signal generator command");
    var m_Frequency = base.AddTamRegister<float>(((hasShadow) ? shadow.Frequency : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Frequency", "Hz", @"New desired frequeny of next test signal sequence. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.)");
    var m_Amplitude = base.AddTamRegister<float>(((hasShadow) ? shadow.Amplitude : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Amplitude", "V", @"New desired amplitude of next test signal sequence. (Modulation amplitude in case of vector length modulation. dont'care in case of vector rotation.)");
    var m_SignalOffset = base.AddTamRegister<float>(((hasShadow) ? shadow.SignalOffset : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "SignalOffset", "V", @"New desired offset of next test signal sequence. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.)");
    var m_Angle = base.AddTamRegister<float>(((hasShadow) ? shadow.Angle : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Angle", "rad", @"New desired angle of next test signal sequence. (Static vector angle in case of vector length modulation. don't care with other test signals.)");
    var m_FrameSize = base.AddTamRegister<int>(((hasShadow) ? shadow.FrameSize : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "FrameSize", "1", @"New desired frameSize of next test signal sequence. (Test signal is applied atleast 10 seconds)");
    var m_WaitSize = base.AddTamRegister<int>(((hasShadow) ? shadow.WaitSize : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "WaitSize", "1", @"New desired waitSize of next test signal sequence");
    var m_AddTestSignalToInput = base.AddTamRegister<bool>(((hasShadow) ? shadow.AddTestSignalToInput : null), hasShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "AddTestSignalToInput", "-", @"Controls the input point for the test signal. If true, added to the input of the current controller; otherwise, added to the ouput of the current controller.", new Melbenex.Tam.Registers.RegisterTagAttribute("AxisCommands.CurrentControllerTestSignalAddToInput", (string)null));
    }

    internal static CurrentControllerTestSignalCommands CreateCurrentControllerTestSignalCommands(Melbenex.Tam.Registers.RegisterComposite parent, CurrentControllerTestSignalCommands shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
        if (shadow == null && needsShadow) {
            shadow = new CurrentControllerTestSignalCommands(parent, 
                null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, 
                "<Shadow>", tags);
            offset += shadow.SingleSize;
        }
        return new CurrentControllerTestSignalCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
/// <value>
/// Test signal generator command
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Test signal generator command")]
public Melbenex.Tam.Registers.TamRegister<Melbenex.TriaLink.CurrentControllerTestSignalCommand> Command {
    get { return base[0] as Melbenex.Tam.Registers.TamRegister<Melbenex.TriaLink.CurrentControllerTestSignalCommand>; }
}
/// <value>
/// New desired frequeny of next test signal sequence. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.) [Hz]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"New desired frequeny of next test signal sequence. (Modulation frequency in case of vector length modulation. Rotation frequency in case of vector rotation.) [Hz]")]
public Melbenex.Tam.Registers.TamRegister<float> Frequency {
    get { return base[1] as Melbenex.Tam.Registers.TamRegister<float>; }
}
/// <value>
/// New desired amplitude of next test signal sequence. (Modulation amplitude in case of vector length modulation. dont'care in case of vector rotation.) [V]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"New desired amplitude of next test signal sequence. (Modulation amplitude in case of vector length modulation. dont'care in case of vector rotation.) [V]")]
public Melbenex.Tam.Registers.TamRegister<float> Amplitude {
    get { return base[2] as Melbenex.Tam.Registers.TamRegister<float>; }
}
/// <value>
/// New desired offset of next test signal sequence. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.) [V]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"New desired offset of next test signal sequence. (Start vector length in case of vector length modulation. Length of vector in case of vector rotation.) [V]")]
public Melbenex.Tam.Registers.TamRegister<float> SignalOffset {
    get { return base[3] as Melbenex.Tam.Registers.TamRegister<float>; }
}
/// <value>
/// New desired angle of next test signal sequence. (Static vector angle in case of vector length modulation. don't care with other test signals.) [rad]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"New desired angle of next test signal sequence. (Static vector angle in case of vector length modulation. don't care with other test signals.) [rad]")]
public Melbenex.Tam.Registers.TamRegister<float> Angle {
    get { return base[4] as Melbenex.Tam.Registers.TamRegister<float>; }
}
/// <value>
/// New desired frameSize of next test signal sequence. (Test signal is applied atleast 10 seconds) [1]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"New desired frameSize of next test signal sequence. (Test signal is applied atleast 10 seconds) [1]")]
public Melbenex.Tam.Registers.TamRegister<int> FrameSize {
    get { return base[5] as Melbenex.Tam.Registers.TamRegister<int>; }
}
/// <value>
/// New desired waitSize of next test signal sequence [1]
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"New desired waitSize of next test signal sequence [1]")]
public Melbenex.Tam.Registers.TamRegister<int> WaitSize {
    get { return base[6] as Melbenex.Tam.Registers.TamRegister<int>; }
}
/// <value>
/// Controls the input point for the test signal. If true, added to the input of the current controller; otherwise, added to the ouput of the current controller
/// </value>
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.Description(@"Controls the input point for the test signal. If true, added to the input of the current controller; otherwise, added to the ouput of the current controller")]
public Melbenex.Tam.Registers.TamRegister<bool> AddTestSignalToInput {
    get { return base[7] as Melbenex.Tam.Registers.TamRegister<bool>; }
}

public override UInt32 ShadowOffset { get {
    Melbenex.Tam.Registers.IRegisterComponent that = shadow;
    return that.Offset;
}}
public override Boolean IsCommittable { get {
    if (this == shadow) { unchecked {
        return false;
    }} else { unchecked {
        return true;
    }}
}}
}
}
