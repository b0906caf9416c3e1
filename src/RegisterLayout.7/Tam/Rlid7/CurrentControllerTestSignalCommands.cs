namespace Melbenex.Tam.Rlid7 {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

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
