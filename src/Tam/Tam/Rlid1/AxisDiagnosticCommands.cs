#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "38057")]
  internal sealed partial class AxisDiagnosticCommands : Melbenex.Tam.Registers.RegisterComposite {
    private AxisDiagnosticCommands shadow;
    private AxisDiagnosticCommands(Melbenex.Tam.Registers.RegisterComposite parent, AxisDiagnosticCommands shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      Melbenex.Tam.Registers.TamRegister<short> resetMinMaxCurrentDcBus_ = this.AddTamRegister<short>(hasShadow ? shadow.ResetMinMaxCurrentDcBus : null, hasShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "ResetMinMaxCurrentDcBus", "-", "Short to reset the minimum and maximum DC bus current for one axis", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      Melbenex.Tam.Registers.TamRegister<short> resetMinMaxPowerDcBus_ = this.AddTamRegister<short>(hasShadow ? shadow.ResetMinMaxPowerDcBus : null, hasShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "ResetMinMaxPowerDcBus", "-", "Short to reset the minimum and maximum DC bus power in the system", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
    }
    internal static AxisDiagnosticCommands CreateAxisDiagnosticCommands(Melbenex.Tam.Registers.RegisterComposite parent, AxisDiagnosticCommands shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new AxisDiagnosticCommands(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new AxisDiagnosticCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// Short to reset the minimum and maximum DC bus current for one axis
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Short to reset the minimum and maximum DC bus current for one axis")]
    public Melbenex.Tam.Registers.TamRegister<short> ResetMinMaxCurrentDcBus {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("ResetMinMaxCurrentDcBus", out result);
        return result as Melbenex.Tam.Registers.TamRegister<short>;
      }
    }

    /// <summary>
    /// Short to reset the minimum and maximum DC bus power in the system
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Short to reset the minimum and maximum DC bus power in the system")]
    public Melbenex.Tam.Registers.TamRegister<short> ResetMinMaxPowerDcBus {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("ResetMinMaxPowerDcBus", out result);
        return result as Melbenex.Tam.Registers.TamRegister<short>;
      }
    }

    public override uint ShadowOffset {
      get {
        Melbenex.Tam.Registers.IRegisterComponent a = shadow;
        return a.Offset;
      }
    }

    public override bool IsCommittable {
      get {
        return object.ReferenceEquals(this, shadow) == false;
      }
    }
  }
}

#pragma warning restore 1591
