namespace Melbenex.Tam.Rlid7 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.TriaLink;
	using Melbenex.Tam.Registers;

  [GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
  public sealed class GeneralParameters : RegisterComposite {
    private GeneralParameters shadow;

    private GeneralParameters(RegisterComposite parent, GeneralParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = shadow != null;
      this.shadow = needsShadow ? shadow : this;

      // Add registers
      var ctrlCycTime = AddTamReadonlyRegister(needsShadow ? shadow.CycleTimeCurrentController : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(CycleTimeCurrentController), "s", "Cycle time of current controller",
        new RegisterTagAttribute("GeneralParameters.CycleTime", "CurrentController"));
      var ctrlCycTime2 = AddTamReadonlyRegister(needsShadow ? shadow.CycleTimePositionController : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(CycleTimePositionController), "s", "Cycle time of position controller",
        new RegisterTagAttribute("GeneralParameters.CycleTime", "PositionController"));
      var cpCycTime = AddTamReadonlyRegister(needsShadow ? shadow.CycleTimePathPlanner : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(CycleTimePathPlanner), "s", "Cycle time of path planner",
        new RegisterTagAttribute("GeneralParameters.CycleTime", "PathPlanner"));
      var pathPlannerDataReadyTime = AddTamReadonlyRegister(needsShadow ? shadow.PathPlannerDataReadyTime : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(PathPlannerDataReadyTime), "s", "Time which is used for path planner calculation");
      var motBaseConf = AddTamReadonlyRegister(needsShadow ? shadow.MotorBaseConfiguration : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(MotorBaseConfiguration), "-", "Type of connected motors configuration",
        new RegisterTagAttribute("GeneralParameters.MotorBaseConfiguration", null));
      var curMeasRes = AddTamReadonlyRegister(needsShadow ? shadow.CurrentMeasurementResolution : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(CurrentMeasurementResolution), "A/inc", "Resolution of current measurement");
      var voltMeasRes = AddTamReadonlyRegister(needsShadow ? shadow.VoltageMeasurementResolution : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(VoltageMeasurementResolution), "V/inc", "Resolution of voltage measurement");
      var pwmTimeRes = AddTamReadonlyRegister(needsShadow ? shadow.PwmTimeResolution : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(PwmTimeResolution), "inc/pwmPeriod", "Time resolution for PWM switch time",
        new RegisterTagAttribute("GeneralParameters.PwmTimeResolution", null));
      var phaseCurLimit = AddTamReadonlyRegister(needsShadow ? shadow.PhaseCurrentHardwareLimit : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(PhaseCurrentHardwareLimit), "A", "Hardware Limit for the phase currents A and C");
      var powerBridgeVoltLimit = AddTamReadonlyRegister(needsShadow ? shadow.PowerBridgeVoltageHardwareLimit : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, nameof(PowerBridgeVoltageHardwareLimit), "V", "Hardware limit for the power bridge voltage (BridgeVdd-BridgeVss)");
      var powerBridgeUpLimit = AddTamRegister(needsShadow ? shadow.PowerBridgeVoltageUpperLimit : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(PowerBridgeVoltageUpperLimit), "V", "Upper limit for the power bridge voltage (BridgeVdd-BridgeVss)");
      var powerBridgeLowLimit = AddTamRegister(needsShadow ? shadow.PowerBridgeVoltageLowerLimit : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(PowerBridgeVoltageLowerLimit), "V", "Lower limit for the power bridge voltage (BridgeVdd-BridgeVss)");
      var comVoltB = AddTamRegister(needsShadow ? shadow.CommonVoltage : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(CommonVoltage), "V", "Common Voltage of channel B if MotorBaseConfiguration is TWO_BRUSH_DC_MOTORS");
      var modMeth = AddTamRegister(needsShadow ? shadow.ModulationMethod : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(ModulationMethod), "-", "Modulation method for SpaceVectorModulation and PulseWidthModulation");
      var econMod = AddTamRegister(needsShadow ? shadow.EconomicModulation : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(EconomicModulation), "-", "Needs less switching cycles if economic modulation is activated");
    }

    internal static GeneralParameters CreateGeneralParameters(RegisterComposite parent, GeneralParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
         shadow = new GeneralParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
         offset += ((RegisterComponent)shadow).SingleSize;
      }
      return new GeneralParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    #region Fields

    [Browsable(false), Description("Cycle time of current controller [s]")]
    public TamReadonlyRegister<float> CycleTimeCurrentController { get { return this[0] as TamReadonlyRegister<float>; } }
    [Browsable(false), Description("Cycle time of position controller [s]")]
    public TamReadonlyRegister<float> CycleTimePositionController { get { return this[1] as TamReadonlyRegister<float>; } }
    [Browsable(false), Description("Cycle time of path planner [s]")]
    public TamReadonlyRegister<float> CycleTimePathPlanner { get { return this[2] as TamReadonlyRegister<float>; } }
    [Browsable(false), Description("Time which is used for path planner calculation [s]")]
    public TamReadonlyRegister<float> PathPlannerDataReadyTime { get { return this[3] as TamReadonlyRegister<float>; } }
    [Browsable(false), Description("Type of connected motors configuration")]
    public TamReadonlyRegister<MotorBaseConfiguration> MotorBaseConfiguration { get { return this[4] as TamReadonlyRegister<MotorBaseConfiguration>; } }
    [Browsable(false), Description("Resolution of current measurement [A/inc]")]
    public TamReadonlyRegister<float> CurrentMeasurementResolution { get { return this[5] as TamReadonlyRegister<float>; } }
    [Browsable(false), Description("Resolution of voltage measurement [V/inc]")]
    public TamReadonlyRegister<float> VoltageMeasurementResolution { get { return this[6] as TamReadonlyRegister<float>; } }
    [Browsable(false), Description("Time resolution for PWM switch time [inc/pwmPeriod]")]
    public TamReadonlyRegister<int> PwmTimeResolution { get { return this[7] as TamReadonlyRegister<int>; } }
    [Browsable(false), Description("Hardware Limit for the phase currents A and C [A]")]
    public TamReadonlyRegister<float> PhaseCurrentHardwareLimit { get { return this[8] as TamReadonlyRegister<float>; } }
    [Browsable(false), Description("Hardware limit for the power bridge voltage (BridgeVdd-BridgeVss) [V]")]
    public TamReadonlyRegister<float> PowerBridgeVoltageHardwareLimit { get { return this[9] as TamReadonlyRegister<float>; } }
    [Browsable(false), Description("Upper limit for the power bridge voltage (BridgeVdd-BridgeVss) [V]")]
    public TamRegister<float> PowerBridgeVoltageUpperLimit { get { return this[10] as TamRegister<float>; } }
    [Browsable(false), Description("Lower limit for the power bridge voltage (BridgeVdd-BridgeVss) [V]")]
    public TamRegister<float> PowerBridgeVoltageLowerLimit { get { return this[11] as TamRegister<float>; } }
    [Browsable(false), Description("Common Voltage of channel B if MotorBaseConfiguration is TWO_BRUSH_DC_MOTORS [V]")]
    public TamRegister<float> CommonVoltage { get { return this[12] as TamRegister<float>; } }
    [Browsable(false), Description("Modulation method for SpaceVectorModulation and PulseWidthModulation")]
    public TamRegister<VectorModulationType> ModulationMethod { get { return this[13] as TamRegister<VectorModulationType>; } }
    [Browsable(false), Description("Needs less switching cycles if economic modulation is activated")]
    public TamRegister<bool> EconomicModulation { get { return this[14] as TamRegister<bool>; } }

    public override uint ShadowOffset { get { return ((IRegisterComponent)this.shadow).Offset; } }

    #endregion Fields
    public override bool IsCommittable { get { return (object)this != (object)shadow; } }
  }
}
