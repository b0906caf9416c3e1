namespace Melbenex.Tam.Rlid7 {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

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
}
