namespace Melbenex.Tam.Rlid19 {
  using Melbenex.Tam.Registers;
  using System.ComponentModel;

[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
public sealed class SafetyFOutputs : RegisterComposite {
    
    SafetyFOutputs shadow;
    
    #region Constructors
    
    private SafetyFOutputs(RegisterComposite parent, SafetyFOutputs shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
        this.IsRecord= true;
        bool needsShadow = !(shadow is null);
        this.shadow = needsShadow? shadow : this;
        var local1= base.AddTamRegister<bool>(needsShadow? shadow.@F1 : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F1", "-", "Set the Safe-F Output F1", new RegisterTagAttribute[]  { });

        var local2= base.AddTamRegister<bool>(needsShadow? shadow.@F2 : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F2", "-", "Set the Safe-F Output F2", new RegisterTagAttribute[]  { });

        var local3= base.AddTamRegister<bool>(needsShadow? shadow.@F3 : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F3", "-", "Set the Safe-F Output F3", new RegisterTagAttribute[]  { });

        var local4= base.AddTamRegister<bool>(needsShadow? shadow.@F4 : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F4", "-", "Set the Safe-F Output F4", new RegisterTagAttribute[]  { });

        var local5= base.AddTamRegister<bool>(needsShadow? shadow.@F5 : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F5", "-", "Set the Safe-F Output F5", new RegisterTagAttribute[]  { });

        var local6= base.AddTamRegister<bool>(needsShadow? shadow.@F6 : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "F6", "-", "Set the Safe-F Output F6", new RegisterTagAttribute[]  { });
    }
    
    internal static SafetyFOutputs CreateSafetyFOutputs(RegisterComposite parent, SafetyFOutputs shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
        if (shadow == null && needsShadow) {
            shadow = new SafetyFOutputs(parent, default, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
            offset += shadow.SingleSize;
        }
        return new SafetyFOutputs(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    
    #endregion
    #region Properties
    
    /// <summary>
    /// Set the Safe-F Output F1
    /// </summary>
    [Browsable(false), Description(@"Set the Safe-F Output F1")
    ]
    public TamRegister<bool> F1 {
        get {
          _ = this.TryGetNode("F1", out var local);
          return local as TamRegister<bool>;
        }
    }

    /// <summary>
    /// Set the Safe-F Output F2
    /// </summary>
    [Browsable(false), Description(@"Set the Safe-F Output F2")
    ]
    public TamRegister<bool> F2 {
        get {
          _ = this.TryGetNode("F2", out var local);
          return local as TamRegister<bool>;
        }
    }

    /// <summary>
    /// Set the Safe-F Output F3
    /// </summary>
    [Browsable(false), Description(@"Set the Safe-F Output F3")
    ]
    public TamRegister<bool> F3 {
        get {
          _ = this.TryGetNode("F3", out var local);
          return local as TamRegister<bool>;
        }
    }

    /// <summary>
    /// Set the Safe-F Output F4
    /// </summary>
    [Browsable(false), Description(@"Set the Safe-F Output F4")
    ]
    public TamRegister<bool> F4 {
        get {
          _ = this.TryGetNode("F4", out var local);
          return local as TamRegister<bool>;
        }
    }

    /// <summary>
    /// Set the Safe-F Output F5
    /// </summary>
    [Browsable(false), Description(@"Set the Safe-F Output F5")
    ]
    public TamRegister<bool> F5 {
        get {
          _ = this.TryGetNode("F5", out var local);
          return local as TamRegister<bool>;
        }
    }

    /// <summary>
    /// Set the Safe-F Output F6
    /// </summary>
    [Browsable(false), Description(@"Set the Safe-F Output F6")
    ]
    public TamRegister<bool> F6 {
        get {
          _ = this.TryGetNode("F6", out var local);
          return local as TamRegister<bool>;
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
