namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using System.CodeDom.Compiler;
	using Melbenex.Tam.Registers;

	///  <remarks>
	/// Environment (sensors, motor, encoder) parameters 
	/// Path planner parameters 
	/// Position controller specific parameters 
	/// Is modulation for angle search 
	/// Current controller parameters 
	/// </remarks>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class AxisParameters : RegisterComposite {

		AxisParameters shadow;

		AxisParameters(RegisterComposite parent, AxisParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) 
			: base(parent, offset, access, browsableState, name, unit, description, tags)  
		{		
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
Melbenex.Tam.Rlid4.EnvironmentParameter environment = Melbenex.Tam.Rlid4.EnvironmentParameter.CreateEnvironmentParameter(this, hasShadow ? shadow.Environment : null, hasShadow, base.ComponentOffset, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "Environment", "-", "Environment (sensors, motor, encoder) parameters", new RegisterTagAttribute("commitGroup", "CurrentController"), new RegisterTagAttribute("commitGroup", "PositionController"));
AddComponent(environment);
Melbenex.Tam.Rlid4.PathPlannerParameter pathPlanner = Melbenex.Tam.Rlid4.PathPlannerParameter.CreatePathPlannerParameter(this, hasShadow ? shadow.PathPlanner : null, hasShadow, base.ComponentOffset, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "PathPlanner", "-", "Path planner parameters", new RegisterTagAttribute("commitGroup", "PathPlanner"));
AddComponent(pathPlanner);
Melbenex.Tam.Rlid4.PositionControllerParameter positionController = Melbenex.Tam.Rlid4.PositionControllerParameter.CreatePositionControllerParameter(this, hasShadow ? shadow.PositionController : null, hasShadow, base.ComponentOffset, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "PositionController", "-", "Position controller specific parameters", new RegisterTagAttribute("commitGroup", "PositionController"), new RegisterTagAttribute("AxisParameters.PositionControllerParameters", null, RegisterTagInheritance.Inherit));
AddComponent(positionController);
Melbenex.Tam.Rlid4.AngleSearchParameter angleSearch = Melbenex.Tam.Rlid4.AngleSearchParameter.CreateAngleSearchParameter(this, hasShadow ? shadow.AngleSearch : null, hasShadow, base.ComponentOffset, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "AngleSearch", "-", "Is modulation for angle search", new RegisterTagAttribute("commitGroup", "PositionController"));
AddComponent(angleSearch);
Melbenex.Tam.Rlid4.CurrentControllerParameter currentController = Melbenex.Tam.Rlid4.CurrentControllerParameter.CreateCurrentControllerParameter(this, hasShadow ? shadow.CurrentController : null, hasShadow, base.ComponentOffset, access & (RegisterAccess.Persistent | RegisterAccess.Read | RegisterAccess.Write), EditorBrowsableState.Always, "CurrentController", "-", "Current controller parameters", new RegisterTagAttribute("commitGroup", "CurrentController"));
AddComponent(currentController);
		}

		internal static AxisParameters CreateAxisParameters(RegisterComposite parent, AxisParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new AxisParameters(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AxisParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		///<summary>Environment (sensors, motor, encoder) parameters [-]</summary>
		[Browsable(false), Description("Environment (sensors, motor, encoder) parameters")]
		public Melbenex.Tam.Rlid4.EnvironmentParameter Environment { get { return this[0] as Melbenex.Tam.Rlid4.EnvironmentParameter; } }
		
		///<summary>Path planner parameters [-]</summary>
		[Browsable(false), Description("Path planner parameters")]
		public Melbenex.Tam.Rlid4.PathPlannerParameter PathPlanner { get { return this[1] as Melbenex.Tam.Rlid4.PathPlannerParameter; } }
		
		///<summary>Position controller specific parameters [-]</summary>
		[Browsable(false), Description("Position controller specific parameters")]
		public Melbenex.Tam.Rlid4.PositionControllerParameter PositionController { get { return this[2] as Melbenex.Tam.Rlid4.PositionControllerParameter; } }
		
		///<summary>Is modulation for angle search [-]</summary>
		[Browsable(false), Description("Is modulation for angle search")]
		public Melbenex.Tam.Rlid4.AngleSearchParameter AngleSearch { get { return this[3] as Melbenex.Tam.Rlid4.AngleSearchParameter; } }
		
		///<summary>Current controller parameters [-]</summary>
		[Browsable(false), Description("Current controller parameters")]
		public Melbenex.Tam.Rlid4.CurrentControllerParameter CurrentController { get { return this[4] as Melbenex.Tam.Rlid4.CurrentControllerParameter; } }

		/// <inheritdoc />
		public override uint ShadowOffset { get { return shadow.Offset; } }

		/// <inheritdoc />
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
