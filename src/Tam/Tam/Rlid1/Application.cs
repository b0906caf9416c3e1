#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  internal sealed class Application : Melbenex.Tam.Registers.RegisterComposite {
    private Application shadow;
    private Application(Melbenex.Tam.Registers.RegisterComposite parent, Application shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      var tamaControl = Tama.CreateTama(this, hasShadow ? shadow.TamaControl : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "TamaControl", "-", "Application tama code states", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      AddComponent(tamaControl);
    }
    internal static Application CreateApplication(Melbenex.Tam.Registers.RegisterComposite parent, Application shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new Application(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new Application(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// Application tama code states
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Application tama code states")]
    public Tama TamaControl {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("TamaControl", out result);
        return result as Tama;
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
