namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.TriaLink;
	using Melbenex.Tam.Registers;

  [GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
  public sealed class PathPlannerParameter : RegisterComposite {
    private PathPlannerParameter shadow;

    private PathPlannerParameter(RegisterComposite parent, PathPlannerParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = shadow != null;
      this.shadow = needsShadow ? shadow : this;

      // Add registers
      var modPosMin = AddTamRegister(needsShadow ? shadow.ModuloPositionMinimum : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(ModuloPositionMinimum), "m or rad", "Minimal position used for modulo position",
        new RegisterTagAttribute("AxisParameters.PathPlannerModuloPositionMinimum", null));
      var modPosMax = AddTamRegister(needsShadow ? shadow.ModuloPositionMaximum : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(ModuloPositionMaximum), "m or rad", "Maximal position used for modulo position",
        new RegisterTagAttribute("AxisParameters.PathPlannerModuloPositionMaximum", null));
      var velMax = AddTamRegister(needsShadow ? shadow.VelocityMaximum : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(VelocityMaximum), "m/s or rad/s", "Maximal velocity (unsigned)",
        new RegisterTagAttribute("AxisParameters.PathPlannerVelocityMaximum", null));
      var accMax = AddTamRegister(needsShadow ? shadow.AccelerationMaximum : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(AccelerationMaximum), "m/s^2 or rad/s^2", "Maximal acceleration (unsigned) ",
        new RegisterTagAttribute("AxisParameters.PathPlannerAccelerationMaximum", null));
      var dccMax = AddTamRegister(needsShadow ? shadow.DecelerationMaximum : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(DecelerationMaximum), "m/s^2 or rad/s^2", "Maximal decceleration (unsigned)",
        new RegisterTagAttribute("AxisParameters.PathPlannerDecelerationMaximum", null));
      var emgDec = AddTamRegister(needsShadow ? shadow.EmergencyDeceleration : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(EmergencyDeceleration), "m/s^2 or rad/s^2", "Maximal emergency deceleration (unsigned)",
        new RegisterTagAttribute("AxisParameters.PathPlannerEmergencyDeceleration", null));
      var jrkMax = AddTamRegister(needsShadow ? shadow.JerkMaximum : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(JerkMaximum), "m/s^3 or rad/s^3", "Maximal jerk (unsigned)",
        new RegisterTagAttribute("AxisParameters.PathPlannerJerkMaximum", null));
      var dynRedFac = AddTamRegister(needsShadow ? shadow.DynamicReductionFactor : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(DynamicReductionFactor), "1", "Dynamic reduction factor",
        new RegisterTagAttribute("AxisParameters.PathPlannerDynamicReductionFactor", null));
    }

    internal static PathPlannerParameter CreatePathPlannerParameter(RegisterComposite parent, PathPlannerParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
         shadow = new PathPlannerParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
         offset += ((RegisterComponent)shadow).SingleSize;
      }
      return new PathPlannerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    #region Fields

    [Browsable(false), Description("Minimal position used for modulo position [m or rad]")]
    public TamRegister<float> ModuloPositionMinimum { get { return this[0] as TamRegister<float>; } }
    [Browsable(false), Description("Maximal position used for modulo position [m or rad]")]
    public TamRegister<float> ModuloPositionMaximum { get { return this[1] as TamRegister<float>; } }
    [Browsable(false), Description("Maximal velocity (unsigned) [m/s or rad/s]")]
    public TamRegister<float> VelocityMaximum { get { return this[2] as TamRegister<float>; } }
    [Browsable(false), Description("Maximal acceleration (unsigned)  [m/s^2 or rad/s^2]")]
    public TamRegister<float> AccelerationMaximum { get { return this[3] as TamRegister<float>; } }
    [Browsable(false), Description("Maximal decceleration (unsigned) [m/s^2 or rad/s^2]")]
    public TamRegister<float> DecelerationMaximum { get { return this[4] as TamRegister<float>; } }
    [Browsable(false), Description("Maximal emergency deceleration (unsigned) [m/s^2 or rad/s^2]")]
    public TamRegister<float> EmergencyDeceleration { get { return this[5] as TamRegister<float>; } }
    [Browsable(false), Description("Maximal jerk (unsigned) [m/s^3 or rad/s^3]")]
    public TamRegister<float> JerkMaximum { get { return this[6] as TamRegister<float>; } }
    [Browsable(false), Description("Dynamic reduction factor [1]")]
    public TamRegister<float> DynamicReductionFactor { get { return this[7] as TamRegister<float>; } }

    public override uint ShadowOffset { get { return ((IRegisterComponent)this.shadow).Offset; } }

    #endregion Fields
    public override bool IsCommittable { get { return (object)this != (object)shadow; } }
  }
}
