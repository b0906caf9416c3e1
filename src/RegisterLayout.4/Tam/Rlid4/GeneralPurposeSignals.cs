namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.TriaLink;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  public sealed class GeneralPurposeSignals: RegisterComposite {
    GeneralPurposeSignals shadow;

    GeneralPurposeSignals(RegisterComposite parent, GeneralPurposeSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
      var isShadow = shadow != null;
      this.shadow = isShadow ? shadow : this;
      var TestSignal0 = AddTamReadonlyRegister<System.Single>(isShadow ? shadow.TestSignal0 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TestSignal0", @"depends on test signal", @"Test signal 0");
      var TestSignal1 = AddTamReadonlyRegister<System.Single>(isShadow ? shadow.TestSignal1 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TestSignal1", @"depends on test signal", @"Test signal 1");
      var TestSignal2 = AddTamReadonlyRegister<System.Single>(isShadow ? shadow.TestSignal2 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TestSignal2", @"depends on test signal", @"Test signal 2");
      var TestSignal3 = AddTamReadonlyRegister<System.Single>(isShadow ? shadow.TestSignal3 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TestSignal3", @"depends on test signal", @"Test signal 3");
      var TestSignal4 = AddTamReadonlyRegister<System.Single>(isShadow ? shadow.TestSignal4 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TestSignal4", @"depends on test signal", @"Test signal 4");
      var TestSignal5 = AddTamReadonlyRegister<System.Single>(isShadow ? shadow.TestSignal5 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TestSignal5", @"depends on test signal", @"Test signal 5");
      var TestSignal6 = AddTamReadonlyRegister<System.Single>(isShadow ? shadow.TestSignal6 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TestSignal6", @"depends on test signal", @"Test signal 6");
      var TestSignal7 = AddTamReadonlyRegister<System.Single>(isShadow ? shadow.TestSignal7 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TestSignal7", @"depends on test signal", @"Test signal 7");
      var MergedPlcStates1 = AddTamReadonlyRegister<System.Int32>(isShadow ? shadow.MergedPlcStates1 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"MergedPlcStates1", @"struct", @"The merged drive, axis1 and isoTama states used for PLC applications");
      if (MergedPlcStates1 != null)
      MergedPlcStates1.Converter = new HexRegisterValueConverter(MergedPlcStates1);
      var MergedPlcStates2 = AddTamReadonlyRegister<System.Int32>(isShadow ? shadow.MergedPlcStates2 : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"MergedPlcStates2", @"struct", @"The merged drive, axis2 and asyTama states used for PLC applications");
      if (MergedPlcStates2 != null)
      MergedPlcStates2.Converter = new HexRegisterValueConverter(MergedPlcStates2);
    }

    internal static GeneralPurposeSignals CreateGeneralPurposeSignals(RegisterComposite parent, GeneralPurposeSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new GeneralPurposeSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new GeneralPurposeSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>
    /// Test signal 0.
    /// </summary>
    /// <remarks>depends on test signal.</remarks>
    [Browsable(false), Description("Test signal 0 [depends on test signal]")]
    public TamReadonlyRegister<System.Single> TestSignal0 {
      get {
        return this[0] as TamReadonlyRegister<System.Single>;
      }
    }

    /// <summary>
    /// Test signal 1.
    /// </summary>
    /// <remarks>depends on test signal.</remarks>
    [Browsable(false), Description("Test signal 1 [depends on test signal]")]
    public TamReadonlyRegister<System.Single> TestSignal1 {
      get {
        return this[1] as TamReadonlyRegister<System.Single>;
      }
    }

    /// <summary>
    /// Test signal 2.
    /// </summary>
    /// <remarks>depends on test signal.</remarks>
    [Browsable(false), Description("Test signal 2 [depends on test signal]")]
    public TamReadonlyRegister<System.Single> TestSignal2 {
      get {
        return this[2] as TamReadonlyRegister<System.Single>;
      }
    }

    /// <summary>
    /// Test signal 3.
    /// </summary>
    /// <remarks>depends on test signal.</remarks>
    [Browsable(false), Description("Test signal 3 [depends on test signal]")]
    public TamReadonlyRegister<System.Single> TestSignal3 {
      get {
        return this[3] as TamReadonlyRegister<System.Single>;
      }
    }

    /// <summary>
    /// Test signal 4.
    /// </summary>
    /// <remarks>depends on test signal.</remarks>
    [Browsable(false), Description("Test signal 4 [depends on test signal]")]
    public TamReadonlyRegister<System.Single> TestSignal4 {
      get {
        return this[4] as TamReadonlyRegister<System.Single>;
      }
    }

    /// <summary>
    /// Test signal 5.
    /// </summary>
    /// <remarks>depends on test signal.</remarks>
    [Browsable(false), Description("Test signal 5 [depends on test signal]")]
    public TamReadonlyRegister<System.Single> TestSignal5 {
      get {
        return this[5] as TamReadonlyRegister<System.Single>;
      }
    }

    /// <summary>
    /// Test signal 6.
    /// </summary>
    /// <remarks>depends on test signal.</remarks>
    [Browsable(false), Description("Test signal 6 [depends on test signal]")]
    public TamReadonlyRegister<System.Single> TestSignal6 {
      get {
        return this[6] as TamReadonlyRegister<System.Single>;
      }
    }

    /// <summary>
    /// Test signal 7.
    /// </summary>
    /// <remarks>depends on test signal.</remarks>
    [Browsable(false), Description("Test signal 7 [depends on test signal]")]
    public TamReadonlyRegister<System.Single> TestSignal7 {
      get {
        return this[7] as TamReadonlyRegister<System.Single>;
      }
    }

    /// <summary>
    /// The merged drive, axis1 and isoTama states used for PLC applications.
    /// </summary>
    /// <remarks>struct.</remarks>
    [Browsable(false), Description("The merged drive, axis1 and isoTama states used for PLC applications [struct]")]
    public TamReadonlyRegister<System.Int32> MergedPlcStates1 {
      get {
        return this[8] as TamReadonlyRegister<System.Int32>;
      }
    }

    /// <summary>
    /// The merged drive, axis2 and asyTama states used for PLC applications.
    /// </summary>
    /// <remarks>struct.</remarks>
    [Browsable(false), Description("The merged drive, axis2 and asyTama states used for PLC applications [struct]")]
    public TamReadonlyRegister<System.Int32> MergedPlcStates2 {
      get {
        return this[9] as TamReadonlyRegister<System.Int32>;
      }
    }

    public override uint ShadowOffset {
      get {
        return ((IRegisterComponent)shadow).Offset;
      }
    }

    public override bool IsCommittable {
      get {
        return this != shadow;
      }
    }
  }
}
