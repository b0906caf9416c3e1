namespace Melbenex.Tam.Rlid7 {
	using System;
	using System.ComponentModel;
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
}
