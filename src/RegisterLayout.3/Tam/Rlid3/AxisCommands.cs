using System;
using Melbenex.Tam.Registers;
using System.ComponentModel;
using Melbenex.Tam;

namespace Melbenex.Tam.Rlid3 {
  #pragma warning disable CA1303
  [System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24974")]
  public sealed class AxisCommands : RegisterComposite  {
    AxisCommands shadow;

    AxisCommands (RegisterComposite parent, AxisCommands shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
      String name, String unit, String description, params RegisterTagAttribute[] tags) :
      base (parent, offset, access, browsableState, name, unit, description, tags) {

      Boolean isNotShadow = shadow != null;
      this.shadow = isNotShadow ? shadow : this;
      var component_General = GeneralAxisCommands.CreateGeneralAxisCommands (this, isNotShadow ? shadow.General : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "General", @"-", "General Axis and Environment (sensor, motor, encoder) commands");
      AddComponent (component_General);
      var component_PathPlanner = PathPlannerCommands.CreatePathPlannerCommands (this, isNotShadow ? shadow.PathPlanner : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "PathPlanner", @"-", "Path planner commands");
      AddComponent (component_PathPlanner);
      var component_PositionController = PositionControllerCommands.CreatePositionControllerCommands (this, isNotShadow ? shadow.PositionController : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "PositionController", @"-", "Position controller commands");
      AddComponent (component_PositionController);
      var component_OriginTranslation = OriginTranslationCommands.CreateOriginTranslationCommands (this, isNotShadow ? shadow.OriginTranslation : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "OriginTranslation", @"-", "Origintranslation commands");
      AddComponent (component_OriginTranslation);
      var component_CurrentController = CurrentControllerCommands.CreateCurrentControllerCommands (this, isNotShadow ? shadow.CurrentController : null, isNotShadow, ComponentOffset, access & (RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always,
        "CurrentController", @"-", "Current controller commands");
      AddComponent (component_CurrentController);
    }

    internal static AxisCommands CreateAxisCommands (RegisterComposite parent, AxisCommands shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
      String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (shadow == null) {
        if (needsShadow) {
          AxisCommands localShadow = new AxisCommands (parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
          offset += localShadow.SingleSize;
          shadow = localShadow;
        } 
      }
      return new AxisCommands (parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>
    /// General Axis and Environment (sensor, motor, encoder) commands
    /// </summary>
    [Browsable (false), Description ("General Axis and Environment (sensor, motor, encoder) commands")]
    public GeneralAxisCommands General{
      get { return this[0] as GeneralAxisCommands; }
    }

    /// <summary>
    /// Path planner commands
    /// </summary>
    [Browsable (false), Description ("Path planner commands")]
    public PathPlannerCommands PathPlanner{
      get { return this[1] as PathPlannerCommands; }
    }

    /// <summary>
    /// Position controller commands
    /// </summary>
    [Browsable (false), Description ("Position controller commands")]
    public PositionControllerCommands PositionController{
      get { return this[2] as PositionControllerCommands; }
    }

    /// <summary>
    /// Origintranslation commands
    /// </summary>
    [Browsable (false), Description ("Origintranslation commands")]
    public OriginTranslationCommands OriginTranslation{
      get { return this[3] as OriginTranslationCommands; }
    }

    /// <summary>
    /// Current controller commands
    /// </summary>
    [Browsable (false), Description ("Current controller commands")]
    public CurrentControllerCommands CurrentController{
      get { return this[4] as CurrentControllerCommands; }
    }

    public override UInt32 ShadowOffset {
      get {
        IRegisterComponent shadow = this.shadow;
        return shadow.Offset;
      }
    }

    public override Boolean IsCommittable {
      get { return (Object) this != (Object) shadow; }
    }
  }
}
