namespace Melbenex.Tam.Rlid7 {
	using System;
	using Melbenex.Tam.Registers;
	using System.ComponentModel;
	using Melbenex.Tam;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
  public sealed class GeneralCommands : RegisterComposite  {
    GeneralCommands shadow;

    GeneralCommands (RegisterComposite parent, GeneralCommands shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
      String name, String unit, String description, params RegisterTagAttribute[] tags) :
      base (parent, offset, access, browsableState, name, unit, description, tags) {

      Boolean isNotShadow = shadow != null;
      this.shadow = isNotShadow ? shadow : this;
      var register_CommitParameter = AddTamRegister (isNotShadow ? shadow.CommitParameter : null, isNotShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "CommitParameter", @"-", "Commit prepared parameters and calc internal parameters (commitGroup=General)", new RegisterTagAttribute("CommitSwitch", "General"));
      var register_TamRequest = AddTamRegister (isNotShadow ? shadow.TamRequest : null, isNotShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "TamRequest", @"struct", "Identifies a new axis control request to serve", new RegisterTagAttribute("InternalTags.TamRequest", "General"));
      if (register_TamRequest != null) {
        register_TamRequest.Converter = new HexRegisterValueConverter (register_TamRequest);
      }
      var register_Event = AddTamReadonlyRegister (isNotShadow ? shadow.Event : null, isNotShadow, access & RegisterAccess.Read, EditorBrowsableState.Always,
        "Event", @"-", "Event for the drive state machine ", new RegisterTagAttribute("InternalTags.Event", "Drive"));
      var register_EventParameter = AddTamReadonlyRegister (isNotShadow ? shadow.EventParameter : null, isNotShadow, access & RegisterAccess.Read, EditorBrowsableState.Always,
        "EventParameter", @"-", "Event parameter for the drive state machine ", new RegisterTagAttribute("InternalTags.EventParameter", "Drive"));
      var register_PowerBridgeShutdown = AddTamReadonlyRegister (isNotShadow ? shadow.PowerBridgeShutdown : null, isNotShadow, access & RegisterAccess.Read, EditorBrowsableState.Always,
        "PowerBridgeShutdown", @"-", "Control for PowerBridge Shutdown");
      var register_Output1 = AddTamRegister (isNotShadow ? shadow.Output1 : null, isNotShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "Output1", @"-", "Control for output 1");
      var register_Output2 = AddTamRegister (isNotShadow ? shadow.Output2 : null, isNotShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "Output2", @"-", "Control for output 2");
      var register_LedPowerGreen = AddTamRegister (isNotShadow ? shadow.LedPowerGreen : null, isNotShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "LedPowerGreen", @"-", "Control for LED PowerGreen ");
      var register_LedPowerRed = AddTamRegister (isNotShadow ? shadow.LedPowerRed : null, isNotShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "LedPowerRed", @"-", "Control for LED PowerRed");
      var register_LedStatusGreen = AddTamRegister (isNotShadow ? shadow.LedStatusGreen : null, isNotShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "LedStatusGreen", @"-", "Control for LED StatusGreen");
      var register_LedStatusRed = AddTamRegister (isNotShadow ? shadow.LedStatusRed : null, isNotShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "LedStatusRed", @"-", "Control for LED StatusRed");
      var component_Peripheral = PeripheralCommands.CreatePeripheralCommands (this, isNotShadow ? shadow.Peripheral : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "Peripheral", @"-", "Peripheral register access commands");
      AddComponent (component_Peripheral);
      var register_ExternalError = AddTamRegister (isNotShadow ? shadow.ExternalError : null, isNotShadow, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "ExternalError", @"-", "input for external error", new RegisterTagAttribute("InternalTags.ExternalError"));
    }

    internal static GeneralCommands CreateGeneralCommands (RegisterComposite parent, GeneralCommands shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
      String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (shadow == null) {
        if (needsShadow) {
          GeneralCommands localShadow = new GeneralCommands (parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
          offset += localShadow.SingleSize;
          shadow = localShadow;
        } 
      }
      return new GeneralCommands (parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>
    /// Commit prepared parameters and calc internal parameters (commitGroup=General)
    /// </summary>
    [Browsable (false), Description ("Commit prepared parameters and calc internal parameters (commitGroup=General)")]
    public TamRegister<Boolean> CommitParameter {
        get { return this[0] as TamRegister<Boolean>; }
    }

    /// <summary>
    /// Identifies a new axis control request to serve [struct]
    /// </summary>
    [Browsable (false), Description ("Identifies a new axis control request to serve [struct]")]
    public TamRegister<Int32> TamRequest {
        get { return this[1] as TamRegister<Int32>; }
    }

    /// <summary>
    /// Event for the drive state machine 
    /// </summary>
    [Browsable (false), Description ("Event for the drive state machine ")]
    public TamReadonlyRegister<Melbenex.TriaLink.DeviceEvent> Event {
        get { return this[2] as TamReadonlyRegister<Melbenex.TriaLink.DeviceEvent>; }
    }

    /// <summary>
    /// Event parameter for the drive state machine 
    /// </summary>
    [Browsable (false), Description ("Event parameter for the drive state machine ")]
    public TamReadonlyRegister<Int32> EventParameter {
        get { return this[3] as TamReadonlyRegister<Int32>; }
    }

    /// <summary>
    /// Control for PowerBridge Shutdown
    /// </summary>
    [Browsable (false), Description ("Control for PowerBridge Shutdown")]
    public TamReadonlyRegister<Boolean> PowerBridgeShutdown {
        get { return this[4] as TamReadonlyRegister<Boolean>; }
    }

    /// <summary>
    /// Control for output 1
    /// </summary>
    [Browsable (false), Description ("Control for output 1")]
    public TamRegister<Boolean> Output1 {
        get { return this[5] as TamRegister<Boolean>; }
    }

    /// <summary>
    /// Control for output 2
    /// </summary>
    [Browsable (false), Description ("Control for output 2")]
    public TamRegister<Boolean> Output2 {
        get { return this[6] as TamRegister<Boolean>; }
    }

    /// <summary>
    /// Control for LED PowerGreen 
    /// </summary>
    [Browsable (false), Description ("Control for LED PowerGreen ")]
    public TamRegister<Boolean> LedPowerGreen {
        get { return this[7] as TamRegister<Boolean>; }
    }

    /// <summary>
    /// Control for LED PowerRed
    /// </summary>
    [Browsable (false), Description ("Control for LED PowerRed")]
    public TamRegister<Boolean> LedPowerRed {
        get { return this[8] as TamRegister<Boolean>; }
    }

    /// <summary>
    /// Control for LED StatusGreen
    /// </summary>
    [Browsable (false), Description ("Control for LED StatusGreen")]
    public TamRegister<Boolean> LedStatusGreen {
        get { return this[9] as TamRegister<Boolean>; }
    }

    /// <summary>
    /// Control for LED StatusRed
    /// </summary>
    [Browsable (false), Description ("Control for LED StatusRed")]
    public TamRegister<Boolean> LedStatusRed {
        get { return this[10] as TamRegister<Boolean>; }
    }

    /// <summary>
    /// Peripheral register access commands
    /// </summary>
    [Browsable (false), Description ("Peripheral register access commands")]
    public PeripheralCommands Peripheral{
      get { return this[11] as PeripheralCommands; }
    }

    /// <summary>
    /// input for external error
    /// </summary>
    [Browsable (false), Description ("input for external error")]
    public TamRegister<Boolean> ExternalError {
        get { return this[12] as TamRegister<Boolean>; }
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
