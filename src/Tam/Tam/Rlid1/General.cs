#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  internal sealed class General : Melbenex.Tam.Registers.RegisterComposite {
    private General shadow;
    private General(Melbenex.Tam.Registers.RegisterComposite parent, General shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      PersistentDataDevice persistentData = PersistentDataDevice.CreatePersistentDataDevice(this, hasShadow ? shadow.PersistentData : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "PersistentData", "-", "Persistent data values stored in the drive EEPROM", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      this.AddComponent(persistentData);
      GeneralParameters parameters = GeneralParameters.CreateGeneralParameters(this, hasShadow ? shadow.Parameters : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Parameters", "-", "General parameters for drive", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      this.AddComponent(parameters);
      GeneralCommands commands = GeneralCommands.CreateGeneralCommands(this, hasShadow ? shadow.Commands : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Commands", "-", "General commands for the drive", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      this.AddComponent(commands);
      GeneralSignals signals = GeneralSignals.CreateGeneralSignals(this, hasShadow ? shadow.Signals : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Signals", "-", "General signals in the drive", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      this.AddComponent(signals);
    }
    internal static General CreateGeneral(Melbenex.Tam.Registers.RegisterComposite parent, General shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new General(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new General(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// Persistent data values stored in the drive EEPROM
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Persistent data values stored in the drive EEPROM")]
    public PersistentDataDevice PersistentData {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("PersistentData", out result);
        return result as PersistentDataDevice;
      }
    }

    /// <summary>
    /// General parameters for drive
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"General parameters for drive")]
    public GeneralParameters Parameters {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Parameters", out result);
        return result as GeneralParameters;
      }
    }

    /// <summary>
    /// General commands for the drive
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"General commands for the drive")]
    public GeneralCommands Commands {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Commands", out result);
        return result as GeneralCommands;
      }
    }

    /// <summary>
    /// General signals in the drive
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"General signals in the drive")]
    public GeneralSignals Signals {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Signals", out result);
        return result as GeneralSignals;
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
