namespace Melbenex.Tam.Rlid4 {
	using System;
	using Melbenex.Tam.Registers;
	using System.ComponentModel;
	using Melbenex.Tam;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
  public sealed class General : RegisterComposite  {
    General shadow;

    General (RegisterComposite parent, General shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
      String name, String unit, String description, params RegisterTagAttribute[] tags) :
      base (parent, offset, access, browsableState, name, unit, description, tags) {

      Boolean isNotShadow = shadow != null;
      this.shadow = isNotShadow ? shadow : this;
      var register_InvalidAddress = AddTamRegister (isNotShadow ? shadow.InvalidAddress : null, isNotShadow, access & RegisterAccess.None, EditorBrowsableState.Always,
        "InvalidAddress", @"1", "This register entry is reserved for invalid operations");
      var component_Subscriptions = Subscriptions.CreateSubscriptions (this, isNotShadow ? shadow.Subscriptions : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Advanced,
        "Subscriptions", @"-", "Subscription parameters for the drive");
      AddComponent (component_Subscriptions);
      var component_Parameters = GeneralParameters.CreateGeneralParameters (this, isNotShadow ? shadow.Parameters : null, true, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always,
        "Parameters", @"-", "General parameters for drive", new RegisterTagAttribute("commitGroup", "General"));
      AddComponent (component_Parameters);
      var component_Commands = GeneralCommands.CreateGeneralCommands (this, isNotShadow ? shadow.Commands : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always,
        "Commands", @"-", "General commands for the drive");
      AddComponent (component_Commands);
      var component_Signals = GeneralSignals.CreateGeneralSignals (this, isNotShadow ? shadow.Signals : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always,
        "Signals", @"-", "General signals in the drive");
      AddComponent (component_Signals);
    }

    internal static General CreateGeneral (RegisterComposite parent, General shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
      String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (shadow == null) {
        if (needsShadow) {
          General localShadow = new General (parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
          offset += localShadow.SingleSize;
          shadow = localShadow;
        } 
      }
      return new General (parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    TamRegister<Int32> InvalidAddress {
        get { return this[0] as TamRegister<Int32>; }
    }

    /// <summary>
    /// Subscription parameters for the drive
    /// </summary>
    [Browsable (false), EditorBrowsable (EditorBrowsableState.Advanced), Description ("Subscription parameters for the drive")]
    public Subscriptions Subscriptions{
      get { return this[1] as Subscriptions; }
    }

    /// <summary>
    /// General parameters for drive
    /// </summary>
    [Browsable (false), Description ("General parameters for drive")]
    public GeneralParameters Parameters{
      get { return this[2] as GeneralParameters; }
    }

    /// <summary>
    /// General commands for the drive
    /// </summary>
    [Browsable (false), Description ("General commands for the drive")]
    public GeneralCommands Commands{
      get { return this[3] as GeneralCommands; }
    }

    /// <summary>
    /// General signals in the drive
    /// </summary>
    [Browsable (false), Description ("General signals in the drive")]
    public GeneralSignals Signals{
      get { return this[4] as GeneralSignals; }
    }

    public override UInt32 ShadowOffset {
      get {
        IRegisterComponent shadow = this.shadow;
        return shadow.Offset;
      }
    }

    public override Boolean IsCommittable {
      get { return (Object) this != (Object) shadow; }
    }
  }
}
