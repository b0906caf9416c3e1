namespace Melbenex.Tam.Rlid7 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

  /// <summary>
  /// Holds the output signals of all axis-related tasks.
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  public sealed class AxisSignals : RegisterComposite
  {
    private AxisSignals shadow;

    AxisSignals(RegisterComposite parent, AxisSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags)
    { var readShadow = shadow != null;
      this.shadow = readShadow ? shadow : this;
      var general = GeneralAxisOutput.CreateGeneralAxisOutput(this, readShadow ? shadow.General : null, readShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "General", "-", "Axis general output signals");
      AddComponent(general);
      var pathPlanner = PathPlannerOutput.CreatePathPlannerOutput(this, readShadow ? shadow.PathPlanner : null, readShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "PathPlanner", "-", "Path planner output signals");
      AddComponent(pathPlanner);
      var positionController = PositionControllerOutput.CreatePositionControllerOutput(this, readShadow ? shadow.PositionController : null, readShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionController", "-", "Position controller output signals");
      AddComponent(positionController);
      var angleSearch = AngleSearchSignalOutput.CreateAngleSearchSignalOutput(this, readShadow ? shadow.AngleSearch : null, readShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "AngleSearch", "-", "Angle search signal generator output signals");
      AddComponent(angleSearch);
      var pathInterpolator = PathInterpolatorOutput.CreatePathInterpolatorOutput(this, readShadow ? shadow.PathInterpolator : null, readShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "PathInterpolator", "-", "Path interpolator output signals");
      AddComponent(pathInterpolator);
      var currentController = CurrentControllerOutput.CreateCurrentControllerOutput(this, readShadow ? shadow.CurrentController : null, readShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentController", "-", "Current controller output signals");
      AddComponent(currentController);
    }
    /// <summary>
    /// Creates and potentially instantiates a composite.
    /// </summary>
    /// <param name="parent">The owning composite.</param>
    /// <param name="shadow">The shadow buffer underlying this composite (if applicable).</param>
    /// <param name="needsShadow"><see langword="true"/> when <paramref name="shadow"/> shall be instantiated.</param>
    /// <param name="offset">
    /// The address of this composite.
    /// </param>
    /// <param name="access">
    /// Combination of <see cref="RegisterAccess.Read"/> and <see cref="RegisterAccess.Persistent"/>.
    /// </param>
    /// <param name="browsableState">
    /// An editor browsable state.
    /// </param>
    /// <param name="name">
    /// A symbolic name, for debugging and design-time support.
    /// </param>
    /// <param name="unit">
    /// A unit.
    /// </param>
    /// <param name="description">
    /// A description, for debugging and design-time support.
    /// </param>
    /// <param name="tags"/>
    internal static AxisSignals CreateAxisSignals(RegisterComposite parent, AxisSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
    {
      if (shadow == null && needsShadow)
      {
        shadow = new AxisSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset = unchecked(offset + shadow.SingleSize);
      }
      return new AxisSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    #region Properties
    /// <summary>
    /// Axis general output signals
    /// </summary>
    [Browsable(false), Description("Axis general output signals")]
    public GeneralAxisOutput General => this[0] as GeneralAxisOutput;

    /// <summary>
    /// Path planner output signals
    /// </summary>
    [Browsable(false), Description("Path planner output signals")]
    public PathPlannerOutput PathPlanner => this[1] as PathPlannerOutput;

    /// <summary>
    /// Position controller output signals
    /// </summary>
    [Browsable(false), Description("Position controller output signals")]
    public PositionControllerOutput PositionController => this[2] as PositionControllerOutput;

    /// <summary>
    /// Angle search signal generator output signals
    /// </summary>
    [Browsable(false), Description("Angle search signal generator output signals")]
    public AngleSearchSignalOutput AngleSearch => this[3] as AngleSearchSignalOutput;

    /// <summary>
    /// Path interpolator output signals
    /// </summary>
    [Browsable(false), Description("Path interpolator output signals")]
    public PathInterpolatorOutput PathInterpolator => this[4] as PathInterpolatorOutput;

    /// <summary>
    /// Current controller output signals
    /// </summary>
    [Browsable(false), Description("Current controller output signals")]
    public CurrentControllerOutput CurrentController => this[5] as CurrentControllerOutput;
    #endregion

    public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;
    public override bool IsCommittable => this != shadow;
  }
}
