#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  /// <summary>
  /// Minimum and maximum of a float signal, as a pair of float registers.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "38057")]
  internal sealed partial class MinMaxFloatDevice : Melbenex.Tam.Registers.RegisterComposite {
    private MinMaxFloatDevice shadow;
    private MinMaxFloatDevice(Melbenex.Tam.Registers.RegisterComposite parent, MinMaxFloatDevice shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      Melbenex.Tam.Registers.TamRegister<float> min_ = this.AddTamRegister<float>(hasShadow ? shadow.Min : null, hasShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Min", unit, "Minimum value", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      Melbenex.Tam.Registers.TamRegister<float> max_ = this.AddTamRegister<float>(hasShadow ? shadow.Max : null, hasShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Max", unit, "Maximum value", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
    }
    internal static MinMaxFloatDevice CreateMinMaxFloatDevice(Melbenex.Tam.Registers.RegisterComposite parent, MinMaxFloatDevice shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new MinMaxFloatDevice(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new MinMaxFloatDevice(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// Minimum value
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Minimum value")]
    public Melbenex.Tam.Registers.TamRegister<float> Min {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Min", out result);
        return result as Melbenex.Tam.Registers.TamRegister<float>;
      }
    }

    /// <summary>
    /// Maximum value
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Maximum value")]
    public Melbenex.Tam.Registers.TamRegister<float> Max {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Max", out result);
        return result as Melbenex.Tam.Registers.TamRegister<float>;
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
