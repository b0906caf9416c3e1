#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "38057")]
  internal sealed partial class AxisDiagnosticSignals : Melbenex.Tam.Registers.RegisterComposite {
    private AxisDiagnosticSignals shadow;
    private AxisDiagnosticSignals(Melbenex.Tam.Registers.RegisterComposite parent, AxisDiagnosticSignals shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      MinMaxFloatDevice minMaxPhaseCurrents = MinMaxFloatDevice.CreateMinMaxFloatDevice(this, hasShadow ? shadow.MinMaxPhaseCurrents : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "MinMaxPhaseCurrents", "-", "Minimum and maximum data of amplitudes of powerphase currents", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      this.AddComponent(minMaxPhaseCurrents);
    }
    internal static AxisDiagnosticSignals CreateAxisDiagnosticSignals(Melbenex.Tam.Registers.RegisterComposite parent, AxisDiagnosticSignals shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new AxisDiagnosticSignals(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new AxisDiagnosticSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// Minimum and maximum data of amplitudes of powerphase currents
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Minimum and maximum data of amplitudes of powerphase currents")]
    public MinMaxFloatDevice MinMaxPhaseCurrents {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("MinMaxPhaseCurrents", out result);
        return result as MinMaxFloatDevice;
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
