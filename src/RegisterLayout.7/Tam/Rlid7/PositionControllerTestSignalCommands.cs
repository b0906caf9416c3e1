namespace Melbenex.Tam.Rlid7 {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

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
}
