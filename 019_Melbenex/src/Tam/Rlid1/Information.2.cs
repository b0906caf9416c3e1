#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  internal sealed partial class Information : Melbenex.Tam.Registers.RegisterComposite {
    private Information shadow;
    private Information(Melbenex.Tam.Registers.RegisterComposite parent, Information shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      Melbenex.Tam.Registers.TamRegister<Melbenex.Tam.Axis> axisNumber = this.AddTamRegister<Melbenex.Tam.Axis>(hasShadow ? shadow.AxisNumber : null, hasShadow, access & Melbenex.Tam.Registers.RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "AxisNumber", "-", "Axis number of this register layout", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
    }
    internal static Information CreateInformation(Melbenex.Tam.Registers.RegisterComposite parent, Information shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new Information(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new Information(parent, shadow, offset, access, browsableState, name, unit, description, tags);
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
