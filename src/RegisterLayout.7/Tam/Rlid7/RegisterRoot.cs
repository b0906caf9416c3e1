namespace Melbenex.Tam.Rlid7 {
	using System;
	using Melbenex.Tam.Registers;
	using System.ComponentModel;
	using Melbenex.Tam;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
  [RegisterLayout (0x7, 0x2C8C)]
  public sealed class Register : RegisterComposite  {
    Register shadow;

    /// <summary>
    /// Number of axes on this type of drive
    /// </summary>
    public const Int32 MaximumNumberOfAxesOnThisDriveType = 2;
    /// <summary>
    /// Maximum size of switch-state machine tables
    /// </summary>
    public const Int32 MaximumSwitchStates = 7;
    /// <summary>
    /// Maximum number of subscriptions
    /// </summary>
    public const Int32 MaximumNumberOfSubscriptions = 4;
    /// <summary>
    /// Maximum number of values per subscription
    /// </summary>
    public const Int32 MaximumValuesPerSubscription = 5;
    /// <summary>
    /// Buffer size of high speed scope register
    /// </summary>
    public const Int32 HighSpeedSubscriptionBufferSize = 20;
    /// <summary>
    /// Register layout identifier.
    /// </summary>
    public const UInt32 RegisterLayoutId = 7;
    /// <summary>
    /// Tama area size
    /// </summary>
    public const Int32 CODE_SIZE = 2000;

    internal Register(ITamDevice device) :
      base (device, 0, RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent, EditorBrowsableState.Always, "Register", String.Empty, "Register layout") {

      Boolean isShadowRequired = shadow != null;
      this.shadow = isShadowRequired ? shadow : this;
      var localAccess = RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent;
      var component_General = Melbenex.Tam.Rlid7.General.CreateGeneral (this, isShadowRequired ? shadow.General : null, isShadowRequired, ComponentOffset, localAccess & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always,
        "General", @"-", "General registers used for the whole drive");
      AddComponent (component_General);
      var component_Axes = AxisArray.CreateAxisArray (this, isShadowRequired ? shadow.Axes : null, isShadowRequired, ComponentOffset, 2, localAccess & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always,
        "Axes", @"-", "Array of axis registers", new RegisterTagAttribute("Axes", null, RegisterTagInheritance.None));
      AddComponent (component_Axes);
      var component_Tama = Melbenex.Tam.Rlid7.Tama.CreateTama (this, isShadowRequired ? shadow.Tama : null, isShadowRequired, ComponentOffset, localAccess & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always,
        "Tama", @"-", "Tama area (Tama control and memory for Tama object code) ");
      AddComponent (component_Tama);
      var register_Sentinel = AddTamReadonlyRegister (isShadowRequired ? shadow.Sentinel : null, isShadowRequired, localAccess & RegisterAccess.Read, EditorBrowsableState.Never,
        "Sentinel", @"-", "Used for fool-proof register-layout check. Always contains the value 0x4c617374 (\"Last\")", new RegisterTagAttribute("__sentinel"));
      if (register_Sentinel != null) {
        register_Sentinel.Converter = new HexRegisterValueConverter (register_Sentinel);
      }
    }

    /// <summary>
    /// General registers used for the whole drive
    /// </summary>
    [Browsable (false), Description ("General registers used for the whole drive")]
    public General General{
      get { return this[0] as General; }
    }

    /// <summary>
    /// Array of axis registers
    /// </summary>
    [Browsable (false), Description ("Array of axis registers")]
    public AxisArray Axes{
      get { return this[1] as AxisArray; }
    }

    /// <summary>
    /// Tama area (Tama control and memory for Tama object code) 
    /// </summary>
    [Browsable (false), Description ("Tama area (Tama control and memory for Tama object code) ")]
    public Tama Tama{
      get { return this[2] as Tama; }
    }

    /// <summary>
    /// Used for fool-proof register-layout check. Always contains the value 0x4c617374 (&quot;Last&quot;)
    /// </summary>
    [Browsable (false), EditorBrowsable (EditorBrowsableState.Never), Description ("Used for fool-proof register-layout check. Always contains the value 0x4c617374 (\"Last\")")]
    public TamReadonlyRegister<Int32> Sentinel {
        get { return this[3] as TamReadonlyRegister<Int32>; }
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
