namespace Melbenex.Tam.Rlid6 {
	using System;
	using Melbenex.Tam.Registers;
	using System.ComponentModel;
	using Melbenex.Tam;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
  public sealed class Axis : RegisterComposite  {
    Axis shadow;

    Axis (RegisterComposite parent, Axis shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
      String name, String unit, String description, params RegisterTagAttribute[] tags) :
      base (parent, offset, access, browsableState, name, unit, description, tags) {

      Boolean isNotShadow = shadow != null;
      this.shadow = isNotShadow ? shadow : this;
      var component_Parameters = AxisParameters.CreateAxisParameters (this, isNotShadow ? shadow.Parameters : null, true, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always,
        "Parameters", @"-", "Input parameters for blocks");
      AddComponent (component_Parameters);
      var component_Commands = AxisCommands.CreateAxisCommands (this, isNotShadow ? shadow.Commands : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always,
        "Commands", @"-", "Input commands for blocks");
      AddComponent (component_Commands);
      var component_Signals = AxisSignals.CreateAxisSignals (this, isNotShadow ? shadow.Signals : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always,
        "Signals", @"-", "Output signals of blocks");
      AddComponent (component_Signals);
    }

    internal static Axis CreateAxis (RegisterComposite parent, Axis shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
      String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (shadow == null) {
        if (needsShadow) {
          Axis localShadow = new Axis (parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
          offset += localShadow.SingleSize;
          shadow = localShadow;
        } 
      }
      return new Axis (parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>
    /// Input parameters for blocks
    /// </summary>
    [Browsable (false), Description ("Input parameters for blocks")]
    public AxisParameters Parameters{
      get { return this[0] as AxisParameters; }
    }

    /// <summary>
    /// Input commands for blocks
    /// </summary>
    [Browsable (false), Description ("Input commands for blocks")]
    public AxisCommands Commands{
      get { return this[1] as AxisCommands; }
    }

    /// <summary>
    /// Output signals of blocks
    /// </summary>
    [Browsable (false), Description ("Output signals of blocks")]
    public AxisSignals Signals{
      get { return this[2] as AxisSignals; }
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
