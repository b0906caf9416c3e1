namespace Melbenex.Tam.Rlid19 {
  using Melbenex.Tam.Registers;
  using System;
  using System.ComponentModel;

[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
public sealed class SignalProcessorCommands : RegisterComposite {
    
    SignalProcessorCommands shadow;
    
    #region Constructors
    
    private SignalProcessorCommands(RegisterComposite parent, SignalProcessorCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
        this.IsRecord= true;
        bool needsShadow = !(shadow is null);
        this.shadow = needsShadow? shadow : this;
        var local1= base.AddTamRegister<SignalProcessorMode>(needsShadow? shadow.@Mode : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Mode", "-", "Mode", new RegisterTagAttribute[]  { });

        var local2= base.AddTamRegister<int>(needsShadow? shadow.@Uri : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri", "-", "The register address of the data source", new RegisterTagAttribute[]  { });
        if (local2 != null) {
            local2.Converter = new HexRegisterValueConverter(local2);
        }

        var local3= base.AddTamRegister<bool>(needsShadow? shadow.@Start : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Start", "-", "Start processing", new RegisterTagAttribute[]  { });

        var local4= base.AddTamRegister<float>(needsShadow? shadow.@Parameter : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Parameter", "-", "Additional parameter", new RegisterTagAttribute[]  { });
    }
    
    internal static SignalProcessorCommands CreateSignalProcessorCommands(RegisterComposite parent, SignalProcessorCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
        if (shadow == null && needsShadow) {
            shadow = new SignalProcessorCommands(parent, default, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
            offset += shadow.SingleSize;
        }
        return new SignalProcessorCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    
    #endregion
    #region Properties
    
    /// <summary>
    /// Mode
    /// </summary>
    [Browsable(false), Description(@"Mode")
    ]
    public TamRegister<SignalProcessorMode> Mode {
        get {
          _ = this.TryGetNode("Mode", out var local);
          return local as TamRegister<SignalProcessorMode>;
        }
    }

    /// <summary>
    /// The register address of the data source
    /// </summary>
    [Browsable(false), Description(@"The register address of the data source")
    ]
    public TamRegister<int> Uri {
        get {
          _ = this.TryGetNode("Uri", out var local);
          return local as TamRegister<int>;
        }
    }

    /// <summary>
    /// Start processing
    /// </summary>
    [Browsable(false), Description(@"Start processing")
    ]
    public TamRegister<bool> Start {
        get {
          _ = this.TryGetNode("Start", out var local);
          return local as TamRegister<bool>;
        }
    }

    /// <summary>
    /// Additional parameter
    /// </summary>
    [Browsable(false), Description(@"Additional parameter")
    ]
    public TamRegister<float> Parameter {
        get {
          _ = this.TryGetNode("Parameter", out var local);
          return local as TamRegister<float>;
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
