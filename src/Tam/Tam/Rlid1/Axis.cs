#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  internal sealed class Axis : Melbenex.Tam.Registers.RegisterComposite {
    private Axis shadow;
    private Axis(Melbenex.Tam.Registers.RegisterComposite parent, Axis shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      this.IsAxisSpecific = true;
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      var information = Information.CreateInformation(this, hasShadow ? shadow.Information : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Information", "-", "Information not used for calculation", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      AddComponent(information);
      var commands = AxisCommands.CreateAxisCommands(this, hasShadow ? shadow.Commands : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Commands", "-", "Input commands for blocks", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      AddComponent(commands);
      var signals = AxisSignals.CreateAxisSignals(this, hasShadow ? shadow.Signals : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Signals", "-", "Output signals of blocks", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      AddComponent(signals);
    }
    internal static Axis CreateAxis(Melbenex.Tam.Registers.RegisterComposite parent, Axis shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new Axis(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new Axis(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// Information not used for calculation
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Information not used for calculation")]
    public Information Information {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Information", out result);
        return result as Information;
      }
    }

    /// <summary>
    /// Input commands for blocks
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Input commands for blocks")]
    public AxisCommands Commands {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Commands", out result);
        return result as AxisCommands;
      }
    }

    /// <summary>
    /// Output signals of blocks
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Output signals of blocks")]
    public AxisSignals Signals {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Signals", out result);
        return result as AxisSignals;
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
