using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// All axis parameters.  This class contains all axis parameters that have to be committed with Motor Committed command.
	/// </summary>
	[GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class AxisParameters : RegisterComposite {
	
		private AxisParameters shadow;

		private AxisParameters(RegisterComposite parent, AxisParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = !(shadow is null);
			this.shadow = needsShadow ? shadow : this;
			var GeneralContainer = GeneralAxisParameters.CreateGeneralAxisParameters(this, needsShadow ? shadow.General : null, true, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "General", "-", "General axis parameters", new RegisterTagAttribute("commitGroup", "CurrentController"));
			AddComponent(GeneralContainer);
			var MotorContainer = MotorParameter.CreateMotorParameter(this, needsShadow ? shadow.Motor : null, true, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Motor", "-", "Environment (sensors, motor, encoder) parameters", new RegisterTagAttribute("commitGroup", "CurrentController"), new RegisterTagAttribute("commitGroup", "PositionController"));
			AddComponent(MotorContainer);
			var PathPlannerContainer = PathPlannerParameter.CreatePathPlannerParameter(this, needsShadow ? shadow.PathPlanner : null, true, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PathPlanner", "-", "Path planner parameters", new RegisterTagAttribute("commitGroup", "PathPlanner"));
			AddComponent(PathPlannerContainer);
			var PositionControllerContainer = PositionControllerParameter.CreatePositionControllerParameter(this, needsShadow ? shadow.PositionController : null, true, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionController", "-", "Position controller specific parameters", new RegisterTagAttribute("commitGroup", "PositionController"));
			AddComponent(PositionControllerContainer);
			var CommutationContainer = AngleSearchParameter.CreateAngleSearchParameter(this, needsShadow ? shadow.Commutation : null, true, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Commutation", "-", "Is modulation for angle search", new RegisterTagAttribute("commitGroup", "PositionController"));
			AddComponent(CommutationContainer);
			var CurrentControllerContainer = CurrentControllerParameter.CreateCurrentControllerParameter(this, needsShadow ? shadow.CurrentController : null, true, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CurrentController", "-", "Current controller parameters", new RegisterTagAttribute("commitGroup", "CurrentController"));
			AddComponent(CurrentControllerContainer);
			var OptionModuleContainer = OptionModuleParameter.CreateOptionModuleParameter(this, needsShadow ? shadow.OptionModule : null, true, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "OptionModule", "-", "Option module parameters", new RegisterTagAttribute("commitGroup", "CurrentController"));
			AddComponent(OptionModuleContainer);
			var HomingContainer = HomingParameter.CreateHomingParameter(this, needsShadow ? shadow.Homing : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Homing", "-", "Homing parameters");
			AddComponent(HomingContainer);
		}
	
		internal static AxisParameters CreateAxisParameters(RegisterComposite parent, AxisParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
	
			if (shadow is null & needsShadow) {
				shadow = new AxisParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AxisParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
	
		/// <a name="General"/>
		/// <summary>
		/// General axis parameters
		/// </summary>
		[Browsable(false)]
		[Description("General axis parameters")]
		public GeneralAxisParameters General { get{ TryGetNode("General", out IRegisterComponent n); return n as GeneralAxisParameters; } }

		/// <a name="Motor"/>
		/// <summary>
		/// Environment (sensors, motor, encoder) parameters
		/// </summary>
		[Browsable(false)]
		[Description("Environment (sensors, motor, encoder) parameters")]
		public MotorParameter Motor { get{ TryGetNode("Motor", out IRegisterComponent n); return n as MotorParameter; } }

		/// <a name="PathPlanner"/>
		/// <summary>
		/// Path planner parameters
		/// </summary>
		[Browsable(false)]
		[Description("Path planner parameters")]
		public PathPlannerParameter PathPlanner { get{ TryGetNode("PathPlanner", out IRegisterComponent n); return n as PathPlannerParameter; } }

		/// <a name="PositionController"/>
		/// <summary>
		/// Position controller specific parameters
		/// </summary>
		[Browsable(false)]
		[Description("Position controller specific parameters")]
		public PositionControllerParameter PositionController { get{ TryGetNode("PositionController", out IRegisterComponent n); return n as PositionControllerParameter; } }

		/// <a name="Commutation"/>
		/// <summary>
		/// Is modulation for angle search
		/// </summary>
		[Browsable(false)]
		[Description("Is modulation for angle search")]
		public AngleSearchParameter Commutation { get{ TryGetNode("Commutation", out IRegisterComponent n); return n as AngleSearchParameter; } }

		/// <a name="CurrentController"/>
		/// <summary>
		/// Current controller parameters
		/// </summary>
		[Browsable(false)]
		[Description("Current controller parameters")]
		public CurrentControllerParameter CurrentController { get{ TryGetNode("CurrentController", out IRegisterComponent n); return n as CurrentControllerParameter; } }

		/// <a name="OptionModule"/>
		/// <summary>
		/// Option module parameters
		/// </summary>
		[Browsable(false)]
		[Description("Option module parameters")]
		public OptionModuleParameter OptionModule { get{ TryGetNode("OptionModule", out IRegisterComponent n); return n as OptionModuleParameter; } }

		/// <a name="Homing"/>
		/// <summary>
		/// Homing parameters
		/// </summary>
		[Browsable(false)]
		[Description("Homing parameters")]
		public HomingParameter Homing { get{ TryGetNode("Homing", out IRegisterComponent n); return n as HomingParameter; } }

		/// <summary>
		/// Returns the <see cref="RegisterComponent.Offset">Offset</see> of the corresponding shadow register component.
		/// </summary>
		/// <seealso cref="IsCommittable"/>
		/// <seealso cref="IShadowRegister"/>
		/// <seealso cref="ITamRegister"/>
		/// <seealso cref="RegisterComponent.Offset"/>
		public override uint ShadowOffset { get{ return shadow.Offset; } }

		/// <summary>
		/// Indicates that this instance has a shadow and should therefore be committed.
		/// </summary>
		/// <remarks>
		/// This value is false if
		/// <list type="bullet">
		///  <item>the register is not supposed to be committed or </item>
		///  <item>this register is the shadow of another committable register.</item>
		/// </list>
		/// </remarks>
		/// <seealso cref="ShadowOffset"/>
		/// <seealso cref="IShadowRegister"/>
		public override bool IsCommittable { get{ return this != shadow; } }

	}



}
