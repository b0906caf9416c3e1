namespace Melbenex.Tam.Rlid16 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

[GeneratedCode("RegistersToCsharp.xsl", "24974")]
public sealed class AxisParameters : RegisterComposite {



		AxisParameters shadow;

		private AxisParameters(RegisterComposite parent, AxisParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			var component0 = EnvironmentParameter.CreateEnvironmentParameter(this, hasShadow ? shadow.Environment : null, hasShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Environment", "-", "Environment (sensors, motor, encoder) parameters", new RegisterTagAttribute("commitGroup", "PositionController"), new RegisterTagAttribute("commitGroup", "General"));
			AddComponent(component0);
			var component1 = PathPlannerParameter.CreatePathPlannerParameter(this, hasShadow ? shadow.PathPlanner : null, hasShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PathPlanner", "-", "Path planner parameters", new RegisterTagAttribute("commitGroup", "PathPlanner"));
			AddComponent(component1);
			var component2 = PositionControllerParameter.CreatePositionControllerParameter(this, hasShadow ? shadow.PositionController : null, hasShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionController", "-", "Position controller specific parameters", new RegisterTagAttribute("commitGroup", "PositionController"), new RegisterTagAttribute("AxisParameters.PositionControllerParameters", null, RegisterTagInheritance.Inherit));
			AddComponent(component2);

		}

		internal static AxisParameters CreateAxisParameters(RegisterComposite parent, AxisParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new AxisParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AxisParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Browsable(false)]
		[Description("Environment (sensors, motor, encoder) parameters")]
		public EnvironmentParameter Environment { get { return this[0] as EnvironmentParameter; } }

		[Browsable(false)]
		[Description("Path planner parameters")]
		public PathPlannerParameter PathPlanner { get { return this[1] as PathPlannerParameter; } }

		[Browsable(false)]
		[Description("Position controller specific parameters")]
		public PositionControllerParameter PositionController { get { return this[2] as PositionControllerParameter; } }
	
		public override uint ShadowOffset { get { return shadow.Offset; } }

		public override bool IsCommittable { get { return this != shadow; } }
	}
}
