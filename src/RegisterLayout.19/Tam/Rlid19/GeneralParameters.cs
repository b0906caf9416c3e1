namespace Melbenex.Tam.Rlid19 {
  using System;
  using System.CodeDom.Compiler;
  using System.Diagnostics.CodeAnalysis;
  using Melbenex.Tam.Registers;
  using Melbenex.TriaLink;

  [GeneratedCode("RegistersToCsharp.xsl", "37655"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "RID", Justification = "Easier to read")]
public sealed class GeneralParameters : RegisterComposite {
    private GeneralParameters shadow;

    private GeneralParameters(RegisterComposite parent, GeneralParameters shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = shadow != null;
      this.shadow = needsShadow ? shadow : this;

      {
        var register = AddTamArray<int>(needsShadow ? shadow.DeviceName : null, needsShadow, 7, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "DeviceName", "-", "The name of the drive. This name is hold in sync with the name of the station node by the TAM Software");
        if (register != null) {
          register.Converter = new Utf8StringRegisterValueConverter(register);
          register.ElementConverterFactory = element => { return new HexRegisterValueConverter(element); };
        }
      }
      {
        var register = AddTamRegister<int>(needsShadow ? shadow.Pad : null, needsShadow, access & default(RegisterAccess), System.ComponentModel.EditorBrowsableState.Always, "Pad", "-", "Padding device name");
      }
      {
        var register = AddTamRegister<float>(needsShadow ? shadow.DcBusVoltageUpperLimit : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "DcBusVoltageUpperLimit", "V", "Upper limit for the DC-bus voltage (BridgeVdd-BridgeVss)"
      , new RegisterTagAttribute("GeneralParameters.powerBridgeVoltageUpperLimit"));
      }
      {
        var register = AddTamRegister<float>(needsShadow ? shadow.DcBusVoltageLowerLimit : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "DcBusVoltageLowerLimit", "V", "Lower limit for the DC-bus voltage (BridgeVdd-BridgeVss)"
      , new RegisterTagAttribute("GeneralParameters.powerBridgeVoltageLowerLimit"));
      }
      {
        var register = AddTamRegister<bool>(needsShadow ? shadow.EnableAsynchronousTama : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "EnableAsynchronousTama", "-", "Start the Asynchronous Tama during startup when persistent");
      }
      {
        var register = AddTamRegister<bool>(needsShadow ? shadow.EnableIsochronousTama : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "EnableIsochronousTama", "-", "Start the Isochronous Tama during startup when persistent");
      }
      {
        var register = AddTamRegister<bool>(needsShadow ? shadow.Standalone : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Standalone", "-", "Do not enforce Tria-Link or EtherCAT connection"
      , new RegisterTagAttribute("Startup", "Standalone"));
      }
      {
        var register = AddTamRegister<bool>(needsShadow ? shadow.TriaLinkMaster : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "TriaLinkMaster", "-", "Enable Tria-Link Master Role. Make sure there is no other device in master mode (TL100 ..)");
      }
      {
        var register = AddTamRegister<bool>(needsShadow ? shadow.UseDedicatedLinkAddresses : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "UseDedicatedLinkAddresses", "-", "Assign dedicated addresses during startup");
      }
      {
        var register = AddTamRegister<uint>(needsShadow ? shadow.LinkAddress : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "LinkAddress", "-", "Dedicated drive address assigned during startup. Valid range is from 1 to 64.");
      }
      {
        var register = AddTamArray<uint>(needsShadow ? shadow.LinkGroupAddresses : null, needsShadow, 3, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "LinkGroupAddresses", "-", "The dedicated group addresses. Should be 255 for standard operation mode. Valid range is from 129 to 240.");
      }
      {
        var register = AddTamRegister<LogSeverityLevel>(needsShadow ? shadow.LogSeverityLevel : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "LogSeverityLevel", "-", "Select the log severity: How many log entries should be generated");
      }
      {
        var register = AddTamRegister<BridgeMode>(needsShadow ? shadow.Bridge : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Bridge", "-", "Determines to which extent the drive grants auxiliary connections access to the Tria-Link ring. Not applicable for EtherCAT drives");
      }
      {
        var register = AddTamRegister<EncoderTopology>(needsShadow ? shadow.EncoderTopology : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "EncoderTopology", "-", "See AN107 for encoder topology settings. OptionA(Enc0=Opt) OptionB(Enc1=Opt)");
      }
      {
        var register = AddTamRegister<ControllerTopology>(needsShadow ? shadow.ControllerTopology : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "ControllerTopology", "-", "For Gantry operation");
      }
      {
        var register = AddTamRegister<float>(needsShadow ? shadow.GantryDeviationLimit : null, needsShadow, access & default(RegisterAccess), System.ComponentModel.EditorBrowsableState.Always, "GantryDeviationLimit", "-", "The maximum position deviation in mode Gantry2");
      }
      {
        var register = PowerSupplyParameters.CreatePowerSupplyParameters(this, needsShadow ? shadow.PowerSupply : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "PowerSupply", "-", "For TSP700 operation");
        AddComponent(register);
      }
      {
        var register = AddTamRegister<int>(needsShadow ? shadow.Options : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Options", "-", "Option bits");
        if (register != null) {
          register.Converter = new HexRegisterValueConverter(register);
        }
      }
      {
        var register = AddTamRegister<TimestampShift>(needsShadow ? shadow.TimestampShift : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "TimestampShift", "-", "General settings for subscriptions");
      }
      {
        var register = EthernetParameters.CreateEthernetParameters(this, needsShadow ? shadow.Ethernet : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Ethernet", "-", "Configuration of the Ethernet");
        AddComponent(register);
      }
      {
        var register = LocalbusAccessArray.CreateLocalbusAccessArray(this, needsShadow ? shadow.Localbus : null, needsShadow, ComponentOffset, 8, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Localbus", "-", "Specify persistent local-bus settings here, followed by commit");
        AddComponent(register);
      }
    }

    internal static GeneralParameters CreateGeneralParameters(RegisterComposite parent, GeneralParameters shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new GeneralParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new GeneralParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>
    /// The name of the drive. This name is hold in sync with the name of the station node by the TAM Software
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("The name of the drive. This name is hold in sync with the name of the station node by the TAM Software")]
    public TamArray<int> DeviceName {
      get {
        IRegisterComponent register;
        TryGetNode(@"DeviceName", out register);
        return register as TamArray<int>;
      }
    }
    /// <summary>
    /// Padding device name
    /// </summary>
    TamRegister<int> Pad {
      get {
        IRegisterComponent register;
        TryGetNode(@"Pad", out register);
        return register as TamRegister<int>;
      }
    }
    /// <summary>
    /// Upper limit for the DC-bus voltage (BridgeVdd-BridgeVss) [V]
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Upper limit for the DC-bus voltage (BridgeVdd-BridgeVss) [V]")]
    public TamRegister<float> DcBusVoltageUpperLimit {
      get {
        IRegisterComponent register;
        TryGetNode(@"DcBusVoltageUpperLimit", out register);
        return register as TamRegister<float>;
      }
    }
    /// <summary>
    /// Lower limit for the DC-bus voltage (BridgeVdd-BridgeVss) [V]
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Lower limit for the DC-bus voltage (BridgeVdd-BridgeVss) [V]")]
    public TamRegister<float> DcBusVoltageLowerLimit {
      get {
        IRegisterComponent register;
        TryGetNode(@"DcBusVoltageLowerLimit", out register);
        return register as TamRegister<float>;
      }
    }
    /// <summary>
    /// Start the Asynchronous Tama during startup when persistent
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Start the Asynchronous Tama during startup when persistent")]
    public TamRegister<bool> EnableAsynchronousTama {
      get {
        IRegisterComponent register;
        TryGetNode(@"EnableAsynchronousTama", out register);
        return register as TamRegister<bool>;
      }
    }
    /// <summary>
    /// Start the Isochronous Tama during startup when persistent
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Start the Isochronous Tama during startup when persistent")]
    public TamRegister<bool> EnableIsochronousTama {
      get {
        IRegisterComponent register;
        TryGetNode(@"EnableIsochronousTama", out register);
        return register as TamRegister<bool>;
      }
    }
    /// <summary>
    /// Do not enforce Tria-Link or EtherCAT connection
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Do not enforce Tria-Link or EtherCAT connection")]
    public TamRegister<bool> Standalone {
      get {
        IRegisterComponent register;
        TryGetNode(@"Standalone", out register);
        return register as TamRegister<bool>;
      }
    }
    /// <summary>
    /// Enable Tria-Link Master Role. Make sure there is no other device in master mode (TL100 ..)
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Enable Tria-Link Master Role. Make sure there is no other device in master mode (TL100 ..)")]
    public TamRegister<bool> TriaLinkMaster {
      get {
        IRegisterComponent register;
        TryGetNode(@"TriaLinkMaster", out register);
        return register as TamRegister<bool>;
      }
    }
    /// <summary>
    /// Assign dedicated addresses during startup
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Assign dedicated addresses during startup")]
    public TamRegister<bool> UseDedicatedLinkAddresses {
      get {
        IRegisterComponent register;
        TryGetNode(@"UseDedicatedLinkAddresses", out register);
        return register as TamRegister<bool>;
      }
    }
    /// <summary>
    /// Dedicated drive address assigned during startup. Valid range is from 1 to 64
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Dedicated drive address assigned during startup. Valid range is from 1 to 64")]
    public TamRegister<uint> LinkAddress {
      get {
        IRegisterComponent register;
        TryGetNode(@"LinkAddress", out register);
        return register as TamRegister<uint>;
      }
    }
    /// <summary>
    /// The dedicated group addresses. Should be 255 for standard operation mode. Valid range is from 129 to 240
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("The dedicated group addresses. Should be 255 for standard operation mode. Valid range is from 129 to 240")]
    public TamArray<uint> LinkGroupAddresses {
      get {
        IRegisterComponent register;
        TryGetNode(@"LinkGroupAddresses", out register);
        return register as TamArray<uint>;
      }
    }
    /// <summary>
    /// Select the log severity: How many log entries should be generated
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Select the log severity: How many log entries should be generated")]
    public TamRegister<LogSeverityLevel> LogSeverityLevel {
      get {
        IRegisterComponent register;
        TryGetNode(@"LogSeverityLevel", out register);
        return register as TamRegister<LogSeverityLevel>;
      }
    }
    /// <summary>
    /// Determines to which extent the drive grants auxiliary connections access to the Tria-Link ring. Not applicable for EtherCAT drives
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Determines to which extent the drive grants auxiliary connections access to the Tria-Link ring. Not applicable for EtherCAT drives")]
    public TamRegister<BridgeMode> Bridge {
      get {
        IRegisterComponent register;
        TryGetNode(@"Bridge", out register);
        return register as TamRegister<BridgeMode>;
      }
    }
    /// <summary>
    /// See AN107 for encoder topology settings. OptionA(Enc0=Opt) OptionB(Enc1=Opt)
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("See AN107 for encoder topology settings. OptionA(Enc0=Opt) OptionB(Enc1=Opt)")]
    public TamRegister<EncoderTopology> EncoderTopology {
      get {
        IRegisterComponent register;
        TryGetNode(@"EncoderTopology", out register);
        return register as TamRegister<EncoderTopology>;
      }
    }
    /// <summary>
    /// For Gantry operation
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("For Gantry operation")]
    public TamRegister<ControllerTopology> ControllerTopology {
      get {
        IRegisterComponent register;
        TryGetNode(@"ControllerTopology", out register);
        return register as TamRegister<ControllerTopology>;
      }
    }
    /// <summary>
    /// The maximum position deviation in mode Gantry2
    /// </summary>
    TamRegister<float> GantryDeviationLimit {
      get {
        IRegisterComponent register;
        TryGetNode(@"GantryDeviationLimit", out register);
        return register as TamRegister<float>;
      }
    }
    /// <summary>
    /// For TSP700 operation
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("For TSP700 operation")]
    public PowerSupplyParameters PowerSupply {
      get {
        IRegisterComponent register;
        TryGetNode(@"PowerSupply", out register);
        return register as PowerSupplyParameters;
      }
    }
    /// <summary>
    /// Option bits
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Option bits")]
    public TamRegister<int> Options {
      get {
        IRegisterComponent register;
        TryGetNode(@"Options", out register);
        return register as TamRegister<int>;
      }
    }
    /// <summary>
    /// General settings for subscriptions
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("General settings for subscriptions")]
    public TamRegister<TimestampShift> TimestampShift {
      get {
        IRegisterComponent register;
        TryGetNode(@"TimestampShift", out register);
        return register as TamRegister<TimestampShift>;
      }
    }
    /// <summary>
    /// Configuration of the Ethernet
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Configuration of the Ethernet")]
    public EthernetParameters Ethernet {
      get {
        IRegisterComponent register;
        TryGetNode(@"Ethernet", out register);
        return register as EthernetParameters;
      }
    }
    /// <summary>
    /// Specify persistent local-bus settings here, followed by commit
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Specify persistent local-bus settings here, followed by commit")]
    public LocalbusAccessArray Localbus {
      get {
        IRegisterComponent register;
        TryGetNode(@"Localbus", out register);
        return register as LocalbusAccessArray;
      }
    }

    /// <summary>
    /// Gets the shadow offset in bytes.
    /// </summary>
    public override uint ShadowOffset {
      get {
        IRegisterComponent sd = shadow;
        return sd.Offset;
      }
    }

    /// <summary>
    /// Does this register composite allow writes?
    /// </summary>
    public override bool IsCommittable {
      get {
        return this != shadow;
      }
    }

  }
}
