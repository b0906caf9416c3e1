namespace Melbenex.Tam.Rlid3 {
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

/// <summary>Commands for the current controller.</summary>
[GeneratedCode("RegistersToCsharp.xsl", "24974")]
public sealed class CurrentControllerCommands : RegisterComposite {
    private CurrentControllerCommands shadow;

    private CurrentControllerCommands(RegisterComposite parent, CurrentControllerCommands shadow, uint offset, 
      RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description,
      params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var isShadowNotMe = shadow != null;
      this.shadow = isShadowNotMe ? shadow : this;
      var localRegister_CommitParameter = AddTamRegister<bool>((isShadowNotMe ? shadow.CommitParameter : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "CommitParameter" /* name */, "-" /* unit */, "Commit prepared parameters and calc internal parameters (commitGroup=CurrentController)" /* description */,
        new RegisterTagAttribute("CommitSwitch", "CurrentController") /* add 'CommitSwitch' tag with commitGroup name */);
      var localRegister_TestSignal = CurrentControllerTestSignalCommands.CreateCurrentControllerTestSignalCommands(this, isShadowNotMe ? shadow.TestSignal : null, isShadowNotMe, ComponentOffset, access & (RegisterAccess)7, EditorBrowsableState.Always, "TestSignal" /* name */, "-" /* unit */, "Testsignal generator commands" /* description */);
      AddComponent(localRegister_TestSignal);
    }


    /// <summary>Factory method to create the register 'CurrentControllerCommands' at compile time optionally with a shadow 'Shadow.CurrentControllerCommands'.</summary>
    /// <param name="parent">The parent composite of 'CurrentControllerCommands' or null if it is the root.</param>
    /// <param name="shadow">A recursively instantiated component of same type as 'CurrentControllerCommands' as partial shadow component, otherwise null.</param>
    /// <param name="needsShadow">True, if the parent needs to instantiate a Shadow, otherwise false.</param>
    /// <param name="offset">The offset of the component relative to it's parent.</param>
    /// <param name="access">The access rights of the component.</param>
    /// <param name="browsableState">The browsable state of the component.</param>
    /// <param name="name">The user readable name of the component.</param>
    /// <param name="unit">The physical unit of the component.</param>
    /// <param name="description">A detailed description of the component.</param>
    /// <param name="tags">Tags to annotate the component.</param>
    /// <returns>An instance of 'CurrentControllerCommands' or of a derived class.</returns>
    internal static CurrentControllerCommands CreateCurrentControllerCommands(RegisterComposite parent, CurrentControllerCommands shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new CurrentControllerCommands(parent, null, offset, access & (RegisterAccess)1, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new CurrentControllerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>Commit prepared parameters and calc internal parameters (commitGroup=CurrentController)</summary>
    [Browsable(false)]
    [Description("Commit prepared parameters and calc internal parameters (commitGroup=CurrentController)")]
    public TamRegister<bool> CommitParameter {
      get {
        return this[0] as TamRegister<bool>;
      }
    }

    /// <summary>Testsignal generator commands</summary>
    [Browsable(false)]
    [Description("Testsignal generator commands")]
    public CurrentControllerTestSignalCommands TestSignal {
      get {
        return this[1] as CurrentControllerTestSignalCommands;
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
  /// <summary>Commands for a new target position.</summary>
  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  public sealed class PathPlannerCommands : RegisterComposite {
    private PathPlannerCommands shadow;

    private PathPlannerCommands(RegisterComposite parent, PathPlannerCommands shadow, uint offset, 
      RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description,
      params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var isShadowNotMe = shadow != null;
      this.shadow = isShadowNotMe ? shadow : this;
      var localRegister_CommitParameter = AddTamRegister<bool>((isShadowNotMe ? shadow.CommitParameter : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "CommitParameter" /* name */, "-" /* unit */, "Commit prepared parameters and calc internal parameters (commitGroup=PathPlanner)" /* description */,
        new RegisterTagAttribute("CommitSwitch", "PathPlanner") /* add 'CommitSwitch' tag with commitGroup name */);
      var localRegister_Command = AddTamRegister<PathPlannerCommand>((isShadowNotMe ? shadow.Command : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "Command" /* name */, "-" /* unit */, "Path planner command" /* description */,
        new RegisterTagAttribute("InternalTags.PathPlannerCommand", (string)null) /* add 'InternalTags.PathPlannerCommand' tag */);
      var localRegister_Direction = AddTamRegister<PathPlannerDirection>((isShadowNotMe ? shadow.Direction : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "Direction" /* name */, "-" /* unit */, "Path planner direction attribute" /* description */,
        new RegisterTagAttribute("InternalTags.PathPlannerDirection", (string)null) /* add 'InternalTags.PathPlannerDirection' tag */);
      var localRegister_ExecutionOption = AddTamRegister<PathPlannerExecutionOption>((isShadowNotMe ? shadow.ExecutionOption : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "ExecutionOption" /* name */, "-" /* unit */, "Path planner execution time option " /* description */);
      var localRegister_Xnew = AddTamRegister<Float40>((isShadowNotMe ? shadow.Xnew : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "Xnew" /* name */, "m or rad" /* unit */, "New desired position (all motion types)" /* description */,
        new RegisterTagAttribute("AxisCommands.PathPlannerNewPosition", (string)null, (RegisterTagInheritance)1) /* add 'AxisCommands.PathPlannerNewPosition' tag with value '&lt;null&gt;' */,
        new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedPosition", (string)null, (RegisterTagInheritance)1) /* add 'AxisCommands.PathPlannerDedicatedPosition' tag with value '&lt;null&gt;' */);
      var localRegister_Vnew = AddTamRegister<float>((isShadowNotMe ? shadow.Vnew : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "Vnew" /* name */, "m/s or rad/s" /* unit */, "New desired velocity (synchron motion only)" /* description */,
        new RegisterTagAttribute("AxisCommands.PathPlannerNewVelocity", (string)null) /* add 'AxisCommands.PathPlannerNewVelocity' tag */,
        new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedVelocity", (string)null) /* add 'AxisCommands.PathPlannerDedicatedVelocity' tag */);
      var localRegister_Anew = AddTamRegister<float>((isShadowNotMe ? shadow.Anew : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "Anew" /* name */, "m/s^2 or rad/s^2" /* unit */, "New desired acceleration (synchron motion only)" /* description */,
        new RegisterTagAttribute("AxisCommands.PathPlannerNewAcceleration", (string)null) /* add 'AxisCommands.PathPlannerNewAcceleration' tag */,
        new RegisterTagAttribute("AxisCommands.PathPlannerDedicatedAcceleration", (string)null) /* add 'AxisCommands.PathPlannerDedicatedAcceleration' tag */);
      var localRegister_XnewCoupled = AddTamRegister<Float40>((isShadowNotMe ? shadow.XnewCoupled : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "XnewCoupled" /* name */, "m or rad" /* unit */, "New coupled desired position (synchron motion only)" /* description */);
      var localRegister_VnewCoupled = AddTamRegister<float>((isShadowNotMe ? shadow.VnewCoupled : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "VnewCoupled" /* name */, "m/s or rad/s" /* unit */, "New coupled desired velocity (synchron motion only)" /* description */);
      var localRegister_AnewCoupled = AddTamRegister<float>((isShadowNotMe ? shadow.AnewCoupled : null), isShadowNotMe, access & (RegisterAccess)7, EditorBrowsableState.Always, "AnewCoupled" /* name */, "m/s^2 or rad/s^2" /* unit */, "New coupled desired acceleration (synchron motion only)" /* description */);
    }


    /// <summary>Factory method to create the register 'PathPlannerCommands' at compile time optionally with a shadow 'Shadow.PathPlannerCommands'.</summary>
    /// <param name="parent">The parent composite of 'PathPlannerCommands' or null if it is the root.</param>
    /// <param name="shadow">A recursively instantiated component of same type as 'PathPlannerCommands' as partial shadow component, otherwise null.</param>
    /// <param name="needsShadow">True, if the parent needs to instantiate a Shadow, otherwise false.</param>
    /// <param name="offset">The offset of the component relative to it's parent.</param>
    /// <param name="access">The access rights of the component.</param>
    /// <param name="browsableState">The browsable state of the component.</param>
    /// <param name="name">The user readable name of the component.</param>
    /// <param name="unit">The physical unit of the component.</param>
    /// <param name="description">A detailed description of the component.</param>
    /// <param name="tags">Tags to annotate the component.</param>
    /// <returns>An instance of 'PathPlannerCommands' or of a derived class.</returns>
    internal static PathPlannerCommands CreatePathPlannerCommands(RegisterComposite parent, PathPlannerCommands shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null & needsShadow) {
        shadow = new PathPlannerCommands(parent, null, offset, access & (RegisterAccess)1, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new PathPlannerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>Commit prepared parameters and calc internal parameters (commitGroup=PathPlanner)</summary>
    [Browsable(false)]
    [Description("Commit prepared parameters and calc internal parameters (commitGroup=PathPlanner)")]
    public TamRegister<bool> CommitParameter {
      get {
        return this[0] as TamRegister<bool>;
      }
    }

    /// <summary>Path planner command</summary>
    [Browsable(false)]
    [Description("Path planner command")]
    public TamRegister<PathPlannerCommand> Command {
      get {
        return this[1] as TamRegister<PathPlannerCommand>;
      }
    }

    /// <summary>Path planner direction attribute</summary>
    [Browsable(false)]
    [Description("Path planner direction attribute")]
    public TamRegister<PathPlannerDirection> Direction {
      get {
        return this[2] as TamRegister<PathPlannerDirection>;
      }
    }

    /// <summary>Path planner execution time option </summary>
    [Browsable(false)]
    [Description("Path planner execution time option ")]
    public TamRegister<PathPlannerExecutionOption> ExecutionOption {
      get {
        return this[3] as TamRegister<PathPlannerExecutionOption>;
      }
    }

    /// <summary>New desired position (all motion types) [m or rad]</summary>
    [Browsable(false)]
    [Description("New desired position (all motion types) [m or rad]")]
    public TamRegister<Float40> Xnew {
      get {
        return this[4] as TamRegister<Float40>;
      }
    }

    /// <summary>New desired velocity (synchron motion only) [m/s or rad/s]</summary>
    [Browsable(false)]
    [Description("New desired velocity (synchron motion only) [m/s or rad/s]")]
    public TamRegister<float> Vnew {
      get {
        return this[5] as TamRegister<float>;
      }
    }

    /// <summary>New desired acceleration (synchron motion only) [m/s^2 or rad/s^2]</summary>
    [Browsable(false)]
    [Description("New desired acceleration (synchron motion only) [m/s^2 or rad/s^2]")]
    public TamRegister<float> Anew {
      get {
        return this[6] as TamRegister<float>;
      }
    }

    /// <summary>New coupled desired position (synchron motion only) [m or rad]</summary>
    [Browsable(false)]
    [Description("New coupled desired position (synchron motion only) [m or rad]")]
    public TamRegister<Float40> XnewCoupled {
      get {
        return this[7] as TamRegister<Float40>;
      }
    }

    /// <summary>New coupled desired velocity (synchron motion only) [m/s or rad/s]</summary>
    [Browsable(false)]
    [Description("New coupled desired velocity (synchron motion only) [m/s or rad/s]")]
    public TamRegister<float> VnewCoupled {
      get {
        return this[8] as TamRegister<float>;
      }
    }

    /// <summary>New coupled desired acceleration (synchron motion only) [m/s^2 or rad/s^2]</summary>
    [Browsable(false)]
    [Description("New coupled desired acceleration (synchron motion only) [m/s^2 or rad/s^2]")]
    public TamRegister<float> AnewCoupled {
      get {
        return this[9] as TamRegister<float>;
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
}// namespace
