namespace Melbenex.Tam.Rlid19 {
  using Melbenex.Tam.Registers;
  using System.ComponentModel;

[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
public sealed class HomingCommands : RegisterComposite {
    
    HomingCommands shadow;
    
    #region Constructors
    
    private HomingCommands(RegisterComposite parent, HomingCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
        bool needsShadow = !(shadow is null);
        this.shadow = needsShadow? shadow : this;
        var local1= base.AddTamRegister<HomingCommand>(needsShadow? shadow.@Command : default, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Command", "-", "Homing command", new RegisterTagAttribute[]  { });

        var local2= base.AddTamRegister<bool>(needsShadow? shadow.@TestNotEnabled : default, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "TestNotEnabled", "-", "Try homing manually without motion controller", new RegisterTagAttribute[]  { });

        var local3= base.AddTamRegister<double>(needsShadow? shadow.@ReferencePosition : default, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "ReferencePosition", "[L]", "The position of the reference found", new RegisterTagAttribute[]  { });
    }
    
    internal static HomingCommands CreateHomingCommands(RegisterComposite parent, HomingCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
        if (shadow == null && needsShadow) {
            shadow = new HomingCommands(parent, default, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
            offset += shadow.SingleSize;
        }
        return new HomingCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    
    #endregion
    #region Properties
    
    /// <summary>
    /// Homing command
    /// </summary>
    [Browsable(false), Description(@"Homing command")
    ]
    public TamRegister<HomingCommand> Command {
        get {
          _ = this.TryGetNode("Command", out var local);
          return local as TamRegister<HomingCommand>;
        }
    }

    /// <summary>
    /// Try homing manually without motion controller
    /// </summary>
    [Browsable(false), Description(@"Try homing manually without motion controller")
    ]
    public TamRegister<bool> TestNotEnabled {
        get {
          _ = this.TryGetNode("TestNotEnabled", out var local);
          return local as TamRegister<bool>;
        }
    }

    /// <summary>
    /// The position of the reference found [[L]]
    /// </summary>
    [Browsable(false), Description(@"The position of the reference found [[L]]")
    ]
    public TamRegister<double> ReferencePosition {
        get {
          _ = this.TryGetNode("ReferencePosition", out var local);
          return local as TamRegister<double>;
        }
    }

    #endregion
    #region Overriden Properties
    
    public override uint ShadowOffset { 
        get {
          IRegisterComponent local = this.shadow;
          return local.Offset;
        }
    }
    
    public override bool IsCommittable { 
        get {
            return this != this.shadow;
        }
    }
  #endregion
}
}
