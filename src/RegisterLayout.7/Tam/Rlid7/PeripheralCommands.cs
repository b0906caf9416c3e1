namespace Melbenex.Tam.Rlid7 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

  /// <summary>Commands initiating the peripheral register access</summary>
  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  public sealed class PeripheralCommands : RegisterComposite {
    private PeripheralCommands shadow;

    private PeripheralCommands(RegisterComposite parent, PeripheralCommands shadow, uint offset, 
      RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description,
      params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var isShadowNotMe = shadow != null;
      this.shadow = isShadowNotMe ? shadow : this;
      var localRegister_DoAccess = AddTamRegister<bool>((isShadowNotMe ? shadow.DoAccess : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "DoAccess" /* name */, "-" /* unit */, "Starts peripheral register access" /* description */);
      var localRegister_DeviceAddress = AddTamRegister<int>((isShadowNotMe ? shadow.DeviceAddress : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "DeviceAddress" /* name */, "1" /* unit */, "Defines the device address for the peripheral register access" /* description */);
      var localRegister_RegisterAddress = AddTamRegister<int>((isShadowNotMe ? shadow.RegisterAddress : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "RegisterAddress" /* name */, "1" /* unit */, "Defines the register address for the peripheral register access" /* description */);
      var localRegister_AccessModeWrite = AddTamRegister<bool>((isShadowNotMe ? shadow.AccessModeWrite : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "AccessModeWrite" /* name */, "-" /* unit */, "Controls the access mode (write/read) for peripheral register access" /* description */);
      var localRegister_Data = AddTamRegister<int>((isShadowNotMe ? shadow.Data : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "Data" /* name */, "1" /* unit */, "Data to write to / Data read from the peripheral register (-1 if invalid)" /* description */);
    }


    /// <summary>Factory method to create the register 'PeripheralCommands' at compile time optionally with a shadow 'Shadow.PeripheralCommands'.</summary>
    /// <param name="parent">The parent composite of 'PeripheralCommands' or null if it is the root.</param>
    /// <param name="shadow">A recursively instantiated component of same type as 'PeripheralCommands' as partial shadow component, otherwise null.</param>
    /// <param name="needsShadow">True, if the parent needs to instantiate a Shadow, otherwise false.</param>
    /// <param name="offset">The offset of the component relative to it's parent.</param>
    /// <param name="access">The access rights of the component.</param>
    /// <param name="browsableState">The browsable state of the component.</param>
    /// <param name="name">The user readable name of the component.</param>
    /// <param name="unit">The physical unit of the component.</param>
    /// <param name="description">A detailed description of the component.</param>
    /// <param name="tags">Tags to annotate the component.</param>
    /// <returns>An instance of 'PeripheralCommands' or of a derived class.</returns>
    internal static PeripheralCommands CreatePeripheralCommands(RegisterComposite parent, PeripheralCommands shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new PeripheralCommands(parent, null, offset, access & (RegisterAccess)1, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new PeripheralCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>Starts peripheral register access</summary>
    [Browsable(false)]
    [Description("Starts peripheral register access")]
    public TamRegister<bool> DoAccess {
      get {
        return this[0] as TamRegister<bool>;
      }
    }

    /// <summary>Defines the device address for the peripheral register access [1]</summary>
    [Browsable(false)]
    [Description("Defines the device address for the peripheral register access [1]")]
    public TamRegister<int> DeviceAddress {
      get {
        return this[1] as TamRegister<int>;
      }
    }

    /// <summary>Defines the register address for the peripheral register access [1]</summary>
    [Browsable(false)]
    [Description("Defines the register address for the peripheral register access [1]")]
    public TamRegister<int> RegisterAddress {
      get {
        return this[2] as TamRegister<int>;
      }
    }

    /// <summary>Controls the access mode (write/read) for peripheral register access</summary>
    [Browsable(false)]
    [Description("Controls the access mode (write/read) for peripheral register access")]
    public TamRegister<bool> AccessModeWrite {
      get {
        return this[3] as TamRegister<bool>;
      }
    }

    /// <summary>Data to write to / Data read from the peripheral register (-1 if invalid) [1]</summary>
    [Browsable(false)]
    [Description("Data to write to / Data read from the peripheral register (-1 if invalid) [1]")]
    public TamRegister<int> Data {
      get {
        return this[4] as TamRegister<int>;
      }
    }

    /// <summary>Gets the register offset on the shadow device (<see cref="IsCommittable"/> must be <see langword="true"/>).</summary>
    public override UInt32 ShadowOffset {
      get {
        IRegisterComponent shadow = this.shadow;
        return shadow.Offset;
      }
    }

    /// <summary> &lt;inheritdoc /&gt;</summary>
    public override bool IsCommittable {
      get {
        return (object) this != (object) shadow;
      }
    }

  }
}
