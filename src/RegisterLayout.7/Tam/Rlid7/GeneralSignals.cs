namespace Melbenex.Tam.Rlid7 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.TriaLink;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  public sealed class GeneralSignals: RegisterComposite {
    GeneralSignals shadow;

    GeneralSignals(RegisterComposite parent, GeneralSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
      var isShadow = shadow != null;
      this.shadow = isShadow ? shadow : this;
      var MergedStates = AddTamReadonlyRegister<System.Int32>(isShadow ? shadow.MergedStates : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"MergedStates", @"struct", @"The merged drive and axes states and the transition bit set", new RegisterTagAttribute("GeneralSignals.States"), new RegisterTagAttribute("GeneralSignals.StateTransition"));
      if (MergedStates != null)
      MergedStates.Converter = new HexRegisterValueConverter(MergedStates);
      var MergedErrors = AddTamReadonlyRegister<System.Int32>(isShadow ? shadow.MergedErrors : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"MergedErrors", @"struct", @"The merged drive and axes error identification", new RegisterTagAttribute("GeneralSignals.Errors"));
      if (MergedErrors != null)
      MergedErrors.Converter = new HexRegisterValueConverter(MergedErrors);
      var DriveState = AddTamReadonlyRegister<Melbenex.TriaLink.DeviceState>(isShadow ? shadow.DriveState : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"DriveState", @"-", @"The drive state", new RegisterTagAttribute("GeneralSignals.DeviceState"));
      var DriveError = AddTamReadonlyRegister<Melbenex.TriaLink.DeviceErrorIdentification>(isShadow ? shadow.DriveError : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"DriveError", @"-", @"The drive error state", new RegisterTagAttribute("GeneralSignals.DeviceError"));
      var TamRequest = AddTamReadonlyRegister<System.Int32>(isShadow ? shadow.TamRequest : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TamRequest", @"struct", @"Identifies the last executed drive control request", new RegisterTagAttribute("GeneralSignals.DeviceRequest"));
      if (TamRequest != null)
      TamRequest.Converter = new HexRegisterValueConverter(TamRequest);
      var CommandTimestamp = AddTamReadonlyRegister<System.UInt32>(isShadow ? shadow.CommandTimestamp : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"CommandTimestamp", @"10us", @"Timestamp when the last axis command was copied", new RegisterTagAttribute("InternalTags.CommandTime", "General"));
      if (CommandTimestamp != null)
      CommandTimestamp.Converter = new HexRegisterValueConverter<System.UInt32>(CommandTimestamp);
      var InputBits = AddTamReadonlyRegister<System.Int32>(isShadow ? shadow.InputBits : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"InputBits", @"-", @"Digital input bits (DigIn(5:0) [b5:b0])");
      if (InputBits != null)
      InputBits.Converter = new HexRegisterValueConverter(InputBits);
      var Supervision = AddTamReadonlyRegister<System.Int32>(isShadow ? shadow.Supervision : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"Supervision", @"-", @"overCurrent and limit supervision input bits");
      if (Supervision != null)
      Supervision.Converter = new HexRegisterValueConverter(Supervision);
      var ActualBridgeVoltage = AddTamReadonlyRegister<System.Single>(isShadow ? shadow.ActualBridgeVoltage : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"ActualBridgeVoltage", @"V", @"Actual bridge Voltage");
      var SwitchStates = AddTamReadonlyArray<System.Int32>(isShadow ? shadow.SwitchStates : null, isShadow, 7, access & RegisterAccess.Read, EditorBrowsableState.Always, @"SwitchStates", @"1", @"Switch states for the PulseWidthModulation");
      var SwitchTimes = AddTamReadonlyArray<System.Int32>(isShadow ? shadow.SwitchTimes : null, isShadow, 7, access & RegisterAccess.Read, EditorBrowsableState.Always, @"SwitchTimes", @"1", @"Relevant switch times for PulseWidthModulation");
      var TriaLinkTimestamp = AddTamReadonlyRegister<System.UInt32>(isShadow ? shadow.TriaLinkTimestamp : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, @"TriaLinkTimestamp", @"10us", @"Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us", new RegisterTagAttribute("Timestamp"));
      if (TriaLinkTimestamp != null)
      TriaLinkTimestamp.Converter = new HexRegisterValueConverter<System.UInt32>(TriaLinkTimestamp);
      var GeneralTest = GeneralPurposeSignals.CreateGeneralPurposeSignals(this, isShadow ? shadow.GeneralTest : null, isShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, @"GeneralTest", @"-", @"General purpose test signals to scope");
      AddComponent(GeneralTest);
    }

    internal static GeneralSignals CreateGeneralSignals(RegisterComposite parent, GeneralSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new GeneralSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new GeneralSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>
    /// The merged drive and axes states and the transition bit set.
    /// </summary>
    /// <remarks>struct; tags: GeneralSignals.States, GeneralSignals.StateTransition.</remarks>
    [Browsable(false), Description("The merged drive and axes states and the transition bit set [struct]")]
    public TamReadonlyRegister<System.Int32> MergedStates {
      get {
        return this[0] as TamReadonlyRegister<System.Int32>;
      }
    }

    /// <summary>
    /// The merged drive and axes error identification.
    /// </summary>
    /// <remarks>struct; tag: GeneralSignals.Errors.</remarks>
    [Browsable(false), Description("The merged drive and axes error identification [struct]")]
    public TamReadonlyRegister<System.Int32> MergedErrors {
      get {
        return this[1] as TamReadonlyRegister<System.Int32>;
      }
    }

    /// <summary>
    /// The drive state.
    /// </summary>
    /// <remarks>tag: GeneralSignals.DeviceState.</remarks>
    [Browsable(false), Description("The drive state")]
    public TamReadonlyRegister<Melbenex.TriaLink.DeviceState> DriveState {
      get {
        return this[2] as TamReadonlyRegister<Melbenex.TriaLink.DeviceState>;
      }
    }

    /// <summary>
    /// The drive error state.
    /// </summary>
    /// <remarks>tag: GeneralSignals.DeviceError.</remarks>
    [Browsable(false), Description("The drive error state")]
    public TamReadonlyRegister<Melbenex.TriaLink.DeviceErrorIdentification> DriveError {
      get {
        return this[3] as TamReadonlyRegister<Melbenex.TriaLink.DeviceErrorIdentification>;
      }
    }

    /// <summary>
    /// Identifies the last executed drive control request.
    /// </summary>
    /// <remarks>struct; tag: GeneralSignals.DeviceRequest.</remarks>
    [Browsable(false), Description("Identifies the last executed drive control request [struct]")]
    public TamReadonlyRegister<System.Int32> TamRequest {
      get {
        return this[4] as TamReadonlyRegister<System.Int32>;
      }
    }

    /// <summary>
    /// Timestamp when the last axis command was copied.
    /// </summary>
    /// <remarks>10us; tag: InternalTags.CommandTime ('General').</remarks>
    [Browsable(false), Description("Timestamp when the last axis command was copied [10us]")]
    public TamReadonlyRegister<System.UInt32> CommandTimestamp {
      get {
        return this[5] as TamReadonlyRegister<System.UInt32>;
      }
    }

    /// <summary>
    /// Digital input bits (DigIn(5:0) [b5:b0]).
    /// </summary>
    /// <remarks>-.</remarks>
    [Browsable(false), Description("Digital input bits (DigIn(5:0) [b5:b0])")]
    public TamReadonlyRegister<System.Int32> InputBits {
      get {
        return this[6] as TamReadonlyRegister<System.Int32>;
      }
    }

    /// <summary>
    /// overCurrent and limit supervision input bits.
    /// </summary>
    /// <remarks>-.</remarks>
    [Browsable(false), Description("overCurrent and limit supervision input bits")]
    public TamReadonlyRegister<System.Int32> Supervision {
      get {
        return this[7] as TamReadonlyRegister<System.Int32>;
      }
    }

    /// <summary>
    /// Actual bridge Voltage.
    /// </summary>
    /// <remarks>V.</remarks>
    [Browsable(false), Description("Actual bridge Voltage [V]")]
    public TamReadonlyRegister<System.Single> ActualBridgeVoltage {
      get {
        return this[8] as TamReadonlyRegister<System.Single>;
      }
    }

    /// <summary>
    /// Switch states for the PulseWidthModulation.
    /// </summary>
    /// <remarks>1.</remarks>
    [Browsable(false), Description("Switch states for the PulseWidthModulation [1]")]
    public TamReadonlyArray<System.Int32> SwitchStates {
      get {
        return this[9] as TamReadonlyArray<System.Int32>;
      }
    }

    /// <summary>
    /// Relevant switch times for PulseWidthModulation.
    /// </summary>
    /// <remarks>1.</remarks>
    [Browsable(false), Description("Relevant switch times for PulseWidthModulation [1]")]
    public TamReadonlyArray<System.Int32> SwitchTimes {
      get {
        return this[10] as TamReadonlyArray<System.Int32>;
      }
    }

    /// <summary>
    /// Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us.
    /// </summary>
    /// <remarks>10us; tag: Timestamp.</remarks>
    [Browsable(false), Description("Timestamp which is used for cyclical Tria-Link messages. It is incremented each 10us [10us]")]
    public TamReadonlyRegister<System.UInt32> TriaLinkTimestamp {
      get {
        return this[11] as TamReadonlyRegister<System.UInt32>;
      }
    }

    /// <summary>
    /// General purpose test signals to scope.
    /// </summary>
    [Browsable(false), Description("General purpose test signals to scope")]
    public GeneralPurposeSignals GeneralTest {
      get {
        return this[12] as GeneralPurposeSignals;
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
