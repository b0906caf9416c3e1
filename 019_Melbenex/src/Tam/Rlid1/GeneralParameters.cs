#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  internal sealed partial class GeneralParameters : Melbenex.Tam.Registers.RegisterComposite {
    private GeneralParameters shadow;
    private GeneralParameters(Melbenex.Tam.Registers.RegisterComposite parent, GeneralParameters shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
    }
    internal static GeneralParameters CreateGeneralParameters(Melbenex.Tam.Registers.RegisterComposite parent, GeneralParameters shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new GeneralParameters(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new GeneralParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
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
