#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  internal sealed class GeneralCommands : Melbenex.Tam.Registers.RegisterComposite {
    private GeneralCommands shadow;
    private GeneralCommands(Melbenex.Tam.Registers.RegisterComposite parent, GeneralCommands shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      Melbenex.Tam.Registers.TamRegister<bool> commitParameter = this.AddTamRegister<bool>(hasShadow ? shadow.CommitParameter : null, hasShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "CommitParameter", "-", "Commit prepared parameters and calc internal parameters (commitGroup=General)", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      Melbenex.Tam.Registers.TamRegister<bool> resetDiagnosticCounters = this.AddTamRegister<bool>(hasShadow ? shadow.ResetDiagnosticCounters : null, hasShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "ResetDiagnosticCounters", "-", "Reset all (not persistent) diagnostic counters", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      Melbenex.Tam.Registers.TamArray<int> featureKey = this.AddTamArray<int>(hasShadow ? shadow.FeatureKey : null, hasShadow, 10, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "FeatureKey", "-", "Enter feature key to install a new feature", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      if(featureKey != null) {
        featureKey.Converter = new Melbenex.Tam.Registers.StringRegisterValueConverter(featureKey);
      }
      Melbenex.Tam.Registers.TamRegister<bool> featureKeyCommit = this.AddTamRegister<bool>(hasShadow ? shadow.FeatureKeyCommit : null, hasShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "FeatureKeyCommit", "-", "Activate the feature key", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      Melbenex.Tam.Registers.TamRegister<Melbenex.TriaLink.DeviceEvent> event_ = this.AddTamRegister<Melbenex.TriaLink.DeviceEvent>(hasShadow ? shadow.Event : null, hasShadow, access & Melbenex.Tam.Registers.RegisterAccess.ReadWriteNonPersistent, System.ComponentModel.EditorBrowsableState.Always, "Event", "-", "Event for the drive state machine", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
    }
    internal static GeneralCommands CreateGeneralCommands(Melbenex.Tam.Registers.RegisterComposite parent, GeneralCommands shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new GeneralCommands(parent, null, offset, access & Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new GeneralCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// Commit prepared parameters and calc internal parameters (commitGroup=General)
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Commit prepared parameters and calc internal parameters (commitGroup=General)")]
    public Melbenex.Tam.Registers.TamRegister<bool> CommitParameter {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("CommitParameter", out result);
        return result as Melbenex.Tam.Registers.TamRegister<bool>;
      }
    }

    /// <summary>
    /// Reset all (not persistent) diagnostic counters
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Reset all (not persistent) diagnostic counters")]
    public Melbenex.Tam.Registers.TamRegister<bool> ResetDiagnosticCounters {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("ResetDiagnosticCounters", out result);
        return result as Melbenex.Tam.Registers.TamRegister<bool>;
      }
    }

    /// <summary>
    /// Enter feature key to install a new feature
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Enter feature key to install a new feature")]
    public Melbenex.Tam.Registers.TamArray<int> FeatureKey {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("FeatureKey", out result);
        return result as Melbenex.Tam.Registers.TamArray<int>;
      }
    }

    /// <summary>
    /// Activate the feature key
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Activate the feature key")]
    public Melbenex.Tam.Registers.TamRegister<bool> FeatureKeyCommit {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("FeatureKeyCommit", out result);
        return result as Melbenex.Tam.Registers.TamRegister<bool>;
      }
    }

    /// <summary>
    /// Event for the drive state machine
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Event for the drive state machine")]
    public Melbenex.Tam.Registers.TamRegister<Melbenex.TriaLink.DeviceEvent> Event {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Event", out result);
        return result as Melbenex.Tam.Registers.TamRegister<Melbenex.TriaLink.DeviceEvent>;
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
