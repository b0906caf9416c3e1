namespace Melbenex.Tam.Rlid19 {
  using Melbenex.Tam.Registers;
  using System.Diagnostics;
  using System;
  using System.ComponentModel;

[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
public sealed class GeneralInternalCommands : RegisterComposite {
    
    GeneralInternalCommands shadow;
    
    #region Constructors
    
    private GeneralInternalCommands(RegisterComposite parent, GeneralInternalCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
        bool needsShadow = !(shadow is null);
        this.shadow = needsShadow? shadow : this;
        var local1= base.AddTamRegister<int>(needsShadow? shadow.@TamRequest : default, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "TamRequest", "struct", "Identifies a new axis control request to serve", new RegisterTagAttribute[]  {new RegisterTagAttribute("InternalTags.TamRequest", "General")});
        if (local1 != null) {
            local1.Converter = new HexRegisterValueConverter(local1);
        }

        var local2= base.AddTamRegister<TriaLink.DeviceEvent>(needsShadow? shadow.@Event : default, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Event", "-", "Event for the drive state machine", new RegisterTagAttribute[]  {new RegisterTagAttribute("InternalTags.Event", "Drive")});

        var local3= base.AddTamRegister<int>(needsShadow? shadow.@EventParameter : default, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "EventParameter", "-", "Event parameter for the drive state machine", new RegisterTagAttribute[]  {new RegisterTagAttribute("InternalTags.EventParameter", "Drive")});

        var local4= base.AddTamRegister<int>(needsShadow? shadow.@DebugAddress : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DebugAddress", "-", "Debug asynchronous", new RegisterTagAttribute[]  { });
        if (local4 != null) {
            local4.Converter = new HexRegisterValueConverter(local4);
        }

        var local5= base.AddTamRegister<int>(needsShadow? shadow.@DebugData : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DebugData", "-", "Debug asynchronous", new RegisterTagAttribute[]  { });
        if (local5 != null) {
            local5.Converter = new HexRegisterValueConverter(local5);
        }

        var local6= base.AddTamRegister<bool>(needsShadow? shadow.@DebugCommitWrite : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DebugCommitWrite", "-", "Debug asynchronous", new RegisterTagAttribute[]  { });

        var local7= base.AddTamRegister<bool>(needsShadow? shadow.@DebugCommitRead : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DebugCommitRead", "-", "Debug asynchronous", new RegisterTagAttribute[]  { });

        var local8= base.AddTamRegister<int>(needsShadow? shadow.@LogSeverityFlags : default, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "LogSeverityFlags", "-", "Allows advanced debugging", new RegisterTagAttribute[]  { });
        if (local8 != null) {
            local8.Converter = new HexRegisterValueConverter(local8);
        }
    }
    
    internal static GeneralInternalCommands CreateGeneralInternalCommands(RegisterComposite parent, GeneralInternalCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
        if (shadow == null && needsShadow) {
            shadow = new GeneralInternalCommands(parent, default, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
            offset += shadow.SingleSize;
        }
        return new GeneralInternalCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    
    #endregion
    #region Properties
    
    /// <summary>
    /// Identifies a new axis control request to serve [struct]
    /// </summary>
    [Browsable(false), Description(@"Identifies a new axis control request to serve [struct]")
    ]
    public TamRegister<int> TamRequest {
        get {
          _ = this.TryGetNode("TamRequest", out var local);
          return local as TamRegister<int>;
        }
    }

    /// <summary>
    /// Event for the drive state machine
    /// </summary>
    [Browsable(false), Description(@"Event for the drive state machine")
    ]
    public TamRegister<TriaLink.DeviceEvent> Event {
        get {
          _ = this.TryGetNode("Event", out var local);
          return local as TamRegister<TriaLink.DeviceEvent>;
        }
    }

    /// <summary>
    /// Event parameter for the drive state machine
    /// </summary>
    [Browsable(false), Description(@"Event parameter for the drive state machine")
    ]
    public TamRegister<int> EventParameter {
        get {
          _ = this.TryGetNode("EventParameter", out var local);
          return local as TamRegister<int>;
        }
    }

    /// <summary>
    /// Debug asynchronous
    /// </summary>
    [Browsable(false), Description(@"Debug asynchronous")
    ]
    public TamRegister<int> DebugAddress {
        get {
          _ = this.TryGetNode("DebugAddress", out var local);
          return local as TamRegister<int>;
        }
    }

    /// <summary>
    /// Debug asynchronous
    /// </summary>
    [Browsable(false), Description(@"Debug asynchronous")
    ]
    public TamRegister<int> DebugData {
        get {
          _ = this.TryGetNode("DebugData", out var local);
          return local as TamRegister<int>;
        }
    }

    /// <summary>
    /// Debug asynchronous
    /// </summary>
    [Browsable(false), Description(@"Debug asynchronous")
    ]
    public TamRegister<bool> DebugCommitWrite {
        get {
          _ = this.TryGetNode("DebugCommitWrite", out var local);
          return local as TamRegister<bool>;
        }
    }

    /// <summary>
    /// Debug asynchronous
    /// </summary>
    [Browsable(false), Description(@"Debug asynchronous")
    ]
    public TamRegister<bool> DebugCommitRead {
        get {
          _ = this.TryGetNode("DebugCommitRead", out var local);
          return local as TamRegister<bool>;
        }
    }

    /// <summary>
    /// Allows advanced debugging
    /// </summary>
    [Browsable(false), Description(@"Allows advanced debugging")
    ]
    public TamRegister<int> LogSeverityFlags {
        get {
          _ = this.TryGetNode("LogSeverityFlags", out var local);
          return local as TamRegister<int>;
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
