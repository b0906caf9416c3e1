#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  internal sealed partial class AxisSignals : Melbenex.Tam.Registers.RegisterComposite {
    private AxisSignals shadow;
    private AxisSignals(Melbenex.Tam.Registers.RegisterComposite parent, AxisSignals shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
    }
    internal static AxisSignals CreateAxisSignals(Melbenex.Tam.Registers.RegisterComposite parent, AxisSignals shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new AxisSignals(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new AxisSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// Diagnostic information
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Diagnostic information")]
    public AxisDiagnosticSignals Diagnostic {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Diagnostic", out result);
        return result as AxisDiagnosticSignals;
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
