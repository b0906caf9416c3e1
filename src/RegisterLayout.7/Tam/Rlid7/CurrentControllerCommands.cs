namespace Melbenex.Tam.Rlid7 {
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
}
