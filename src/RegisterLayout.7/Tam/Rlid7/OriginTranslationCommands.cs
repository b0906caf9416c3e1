namespace Melbenex.Tam.Rlid7 {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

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
}
