namespace Melbenex.Tam.Rlid19 {
  using System;
  using System.ComponentModel;
  using Melbenex.Tam.Registers;

  #region Axis

  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class AxisInternalSignalsFast : RegisterComposite {
    AxisInternalSignalsFast shadow;
    /// <summary>
    /// Initializes a new instance of the <see cref="AxisInternalSignalsFast"/> class.
    /// </summary>
    private AxisInternalSignalsFast(RegisterComposite parent, AxisInternalSignalsFast shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
     : base(parent, offset, access, browsableState, name, unit, description, tags) {
      IsRecord = true;
      var shadowRegister = (shadow != null);
      this.shadow = shadowRegister ? shadow : this;
      {
        var register = AddTamReadonlyRegister<Int32>((shadowRegister ? shadow.Signal0 : default(TamReadonlyRegister<Int32>)), shadowRegister, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal0", "1", "Signals0");
        if (register != null) {
          register.Converter = new HexRegisterValueConverter(register);
        }
      }
      {
        var register = AddTamReadonlyRegister<Int32>((shadowRegister ? shadow.Signal1 : default(TamReadonlyRegister<Int32>)), shadowRegister, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal1", "1", "Signals1");
        if (register != null) {
          register.Converter = new HexRegisterValueConverter(register);
        }
      }
      AddTamReadonlyRegister<Single>((shadowRegister ? shadow.Signal2 : default(TamReadonlyRegister<Single>)), shadowRegister, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal2", "1", "Signals2");
      AddTamReadonlyRegister<Single>((shadowRegister ? shadow.Signal3 : default(TamReadonlyRegister<Single>)), shadowRegister, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal3", "1", "Signals3");
      AddTamReadonlyRegister<Single>((shadowRegister ? shadow.Signal4 : default(TamReadonlyRegister<Single>)), shadowRegister, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal4", "1", "Signals4");
      AddTamReadonlyRegister<Single>((shadowRegister ? shadow.Signal5 : default(TamReadonlyRegister<Single>)), shadowRegister, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signal5", "1", "Signals4");
      AddTamReadonlyRegister<Int32>((shadowRegister ? shadow.Commits : default(TamReadonlyRegister<Int32>)), shadowRegister, access & RegisterAccess.Read, EditorBrowsableState.Always, "Commits", "1", "The number of fast commits");
      AddTamReadonlyRegister<Int32>((shadowRegister ? shadow.ControllerTopologyState : default(TamReadonlyRegister<Int32>)), shadowRegister, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControllerTopologyState", "1", "The state of the controller topology statemachine");
    }

    /// <summary>
    /// Creates a new instance of the <see cref="AxisInternalSignalsFast"/> class.
    /// </summary>
    internal static AxisInternalSignalsFast CreateAxisInternalSignalsFast(RegisterComposite parent, AxisInternalSignalsFast shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new AxisInternalSignalsFast(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new AxisInternalSignalsFast(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    #region Registers

    /// <summary>
    /// Accesses the <see cref="TamReadonlyRegister{Int32}"/> component <see cref="AxisInternalSignalsFast.Signal0"/>.
    /// </summary>
    [Browsable(false)]
    [Description("Signals0 [1]")]
    public TamReadonlyRegister<Int32> Signal0 {
      get { IRegisterComponent result; TryGetNode("Signal0", out result); return result as TamReadonlyRegister<Int32>; }
    }

    /// <summary>
    /// Accesses the <see cref="TamReadonlyRegister{Int32}"/> component <see cref="AxisInternalSignalsFast.Signal1"/>.
    /// </summary>
    [Browsable(false)]
    [Description("Signals1 [1]")]
    public TamReadonlyRegister<Int32> Signal1 {
      get { IRegisterComponent result; TryGetNode("Signal1", out result); return result as TamReadonlyRegister<Int32>; }
    }

    /// <summary>
    /// Accesses the <see cref="TamReadonlyRegister{Single}"/> component <see cref="AxisInternalSignalsFast.Signal2"/>.
    /// </summary>
    [Browsable(false)]
    [Description("Signals2 [1]")]
    public TamReadonlyRegister<Single> Signal2 {
      get { IRegisterComponent result; TryGetNode("Signal2", out result); return result as TamReadonlyRegister<Single>; }
    }

    /// <summary>
    /// Accesses the <see cref="TamReadonlyRegister{Single}"/> component <see cref="AxisInternalSignalsFast.Signal3"/>.
    /// </summary>
    [Browsable(false)]
    [Description("Signals3 [1]")]
    public TamReadonlyRegister<Single> Signal3 {
      get { IRegisterComponent result; TryGetNode("Signal3", out result); return result as TamReadonlyRegister<Single>; }
    }

    /// <summary>
    /// Accesses the <see cref="TamReadonlyRegister{Single}"/> component <see cref="AxisInternalSignalsFast.Signal4"/>.
    /// </summary>
    [Browsable(false)]
    [Description("Signals4 [1]")]
    public TamReadonlyRegister<Single> Signal4 {
      get { IRegisterComponent result; TryGetNode("Signal4", out result); return result as TamReadonlyRegister<Single>; }
    }

    /// <summary>
    /// Accesses the <see cref="TamReadonlyRegister{Single}"/> component <see cref="AxisInternalSignalsFast.Signal5"/>.
    /// </summary>
    [Browsable(false)]
    [Description("Signals4 [1]")]
    public TamReadonlyRegister<Single> Signal5 {
      get { IRegisterComponent result; TryGetNode("Signal5", out result); return result as TamReadonlyRegister<Single>; }
    }

    /// <summary>
    /// Accesses the <see cref="TamReadonlyRegister{Int32}"/> component <see cref="AxisInternalSignalsFast.Commits"/>.
    /// </summary>
    [Browsable(false)]
    [Description("The number of fast commits [1]")]
    public TamReadonlyRegister<Int32> Commits {
      get { IRegisterComponent result; TryGetNode("Commits", out result); return result as TamReadonlyRegister<Int32>; }
    }

    /// <summary>
    /// Accesses the <see cref="TamReadonlyRegister{Int32}"/> component <see cref="AxisInternalSignalsFast.ControllerTopologyState"/>.
    /// </summary>
    [Browsable(false)]
    [Description("The state of the controller topology statemachine [1]")]
    public TamReadonlyRegister<Int32> ControllerTopologyState {
      get { IRegisterComponent result; TryGetNode("ControllerTopologyState", out result); return result as TamReadonlyRegister<Int32>; }
    }

    /// <summary>
    /// Gets the offset to the shadow copy of this record in <see cref="AxisInternalSignalsFast"/>.
    /// </summary>
    public override uint ShadowOffset { get { IRegisterComponent shadow = this.shadow; return shadow.Offset; } }
    /// <summary>
    /// Determines if this record can be committed.
    /// </summary>
    public override bool IsCommittable { get { return this != shadow; } }

    #endregion

  }
  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class AxisInternals : RegisterComposite {
    AxisInternals shadow;
    /// <summary>
    /// Initializes a new instance of the <see cref="AxisInternals"/> class.
    /// </summary>
    private AxisInternals(RegisterComposite parent, AxisInternals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
     : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var shadowRegister = (shadow != null);
      this.shadow = shadowRegister ? shadow : this;
      AddComponent(AxisInternalSignals.CreateAxisInternalSignals(this, shadowRegister ? shadow.Slow : null, shadowRegister, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Slow", "-", "Internal 10kHz signals"));
      AddComponent(AxisInternalSignalsFast.CreateAxisInternalSignalsFast(this, shadowRegister ? shadow.Fast : null, shadowRegister, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Fast", "-", "Internal 100kHz signals"));
      AddComponent(AxisActiveMessages.CreateAxisActiveMessages(this, shadowRegister ? shadow.ActiveMessages : null, shadowRegister, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActiveMessages", "-", "Messages"));
    }

    /// <summary>
    /// Creates a new instance of the <see cref="AxisInternals"/> class.
    /// </summary>
    internal static AxisInternals CreateAxisInternals(RegisterComposite parent, AxisInternals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new AxisInternals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new AxisInternals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    #region Components

    /// <summary>
    /// Accesses the <see cref="AxisInternalSignals"/> component <see cref="AxisInternals.Slow"/>.
    /// </summary>
    [Browsable(false)]
    [Description("Internal 10kHz signals")]
    public AxisInternalSignals Slow {
      get { IRegisterComponent result; TryGetNode("Slow", out result); return result as AxisInternalSignals; }
    }

    /// <summary>
    /// Accesses the <see cref="AxisInternalSignalsFast"/> component <see cref="AxisInternals.Fast"/>.
    /// </summary>
    [Browsable(false)]
    [Description("Internal 100kHz signals")]
    public AxisInternalSignalsFast Fast {
      get { IRegisterComponent result; TryGetNode("Fast", out result); return result as AxisInternalSignalsFast; }
    }

    /// <summary>
    /// Accesses the <see cref="AxisActiveMessages"/> component <see cref="AxisInternals.ActiveMessages"/>.
    /// </summary>
    [Browsable(false)]
    [Description("Messages")]
    public AxisActiveMessages ActiveMessages {
      get { IRegisterComponent result; TryGetNode("ActiveMessages", out result); return result as AxisActiveMessages; }
    }

    /// <summary>
    /// Gets the offset to the shadow copy of this record in <see cref="AxisInternals"/>.
    /// </summary>
    public override uint ShadowOffset { get { IRegisterComponent shadow = this.shadow; return shadow.Offset; } }
    /// <summary>
    /// Determines if this record can be committed.
    /// </summary>
    public override bool IsCommittable { get { return this != shadow; } }

    #endregion

  }
  #endregion
}
