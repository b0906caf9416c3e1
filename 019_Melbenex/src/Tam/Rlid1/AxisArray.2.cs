#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  internal sealed partial class AxisArray : Melbenex.Tam.Registers.RegisterCompositeArray<Melbenex.Tam.Rlid1.Axis> {
    private const uint _axisSingleSize = (uint)(15280);
    private AxisArray shadow;
    private AxisArray(Melbenex.Tam.Registers.RegisterComposite parent, AxisArray shadow, uint offset, uint count, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, shadow == null, offset, count, _axisSingleSize, access, browsableState, name, unit, description, tags) {
      foreach( Axis a in _axes ) {
        this.AddComponent(a);
      }
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
    }
    internal static AxisArray CreateAxisArray(Melbenex.Tam.Registers.RegisterComposite parent, AxisArray shadow, bool needsShadow, uint offset, uint count, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new AxisArray(parent, null, offset, count, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.AggregateSingleSize;
      }
      return new AxisArray(parent, shadow, offset, count, access, browsableState, name, unit, description, tags);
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
