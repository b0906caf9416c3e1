using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Melbenex;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid17 {
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PathPlannerParameter: RegisterComposite {

		private PathPlannerParameter shadow;

		private PathPlannerParameter(RegisterComposite parent, PathPlannerParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			{var u = AddTamRegister<Double>(shadow?.ModuloPositionMinimum, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ModuloPositionMinimum", "m or rad", "Minimal position used for modulo position", new RegisterTagAttribute("AxisParameters.PathPlannerModuloPositionMinimum"));
			}{var u = AddTamRegister<Double>(shadow?.ModuloPositionMaximum, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ModuloPositionMaximum", "m or rad", "Maximal position used for modulo position", new RegisterTagAttribute("AxisParameters.PathPlannerModuloPositionMaximum"));
			}{var u = AddTamRegister<Single>(shadow?.VelocityMaximum, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "VelocityMaximum", "m/s or rad/s", "Maximal velocity (unsigned)", new RegisterTagAttribute("AxisParameters.PathPlannerVelocityMaximum"));
			}{var u = AddTamRegister<Single>(shadow?.AccelerationMaximum, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AccelerationMaximum", "m/s^2 or rad/s^2", "Maximal acceleration (unsigned) ", new RegisterTagAttribute("AxisParameters.PathPlannerAccelerationMaximum"));
			}{var u = AddTamRegister<Single>(shadow?.DecelerationMaximum, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DecelerationMaximum", "m/s^2 or rad/s^2", "Maximal decceleration (unsigned)", new RegisterTagAttribute("AxisParameters.PathPlannerDecelerationMaximum"));
			}{var u = AddTamRegister<Single>(shadow?.EmergencyDeceleration, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EmergencyDeceleration", "m/s^2 or rad/s^2", "Maximal emergency deceleration (unsigned)", new RegisterTagAttribute("AxisParameters.PathPlannerEmergencyDeceleration"));
			}{var u = AddTamRegister<Single>(shadow?.JerkMaximum, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "JerkMaximum", "m/s^3 or rad/s^3", "Maximal jerk (unsigned)", new RegisterTagAttribute("AxisParameters.PathPlannerJerkMaximum"));
			}{var u = AddTamRegister<Single>(shadow?.DynamicReductionFactor, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DynamicReductionFactor", "1", "Dynamic reduction factor", new RegisterTagAttribute("AxisParameters.PathPlannerDynamicReductionFactor"));
			}
		}

		internal static PathPlannerParameter CreatePathPlannerParameter(RegisterComposite parent, PathPlannerParameter shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new PathPlannerParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PathPlannerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>[m or rad] Minimal position used for modulo position </summary>
		[Browsable(false), Description("Minimal position used for modulo position [m or rad]")]
		public TamRegister<Double> ModuloPositionMinimum { get { return this[0] as TamRegister<Double>; } }

		/// <summary>[m or rad] Maximal position used for modulo position </summary>
		[Browsable(false), Description("Maximal position used for modulo position [m or rad]")]
		public TamRegister<Double> ModuloPositionMaximum { get { return this[1] as TamRegister<Double>; } }

		/// <summary>[m/s or rad/s] Maximal velocity (unsigned) </summary>
		[Browsable(false), Description("Maximal velocity (unsigned) [m/s or rad/s]")]
		public TamRegister<Single> VelocityMaximum { get { return this[2] as TamRegister<Single>; } }

		/// <summary>[m/s^2 or rad/s^2] Maximal acceleration (unsigned)  </summary>
		[Browsable(false), Description("Maximal acceleration (unsigned)  [m/s^2 or rad/s^2]")]
		public TamRegister<Single> AccelerationMaximum { get { return this[3] as TamRegister<Single>; } }

		/// <summary>[m/s^2 or rad/s^2] Maximal decceleration (unsigned) </summary>
		[Browsable(false), Description("Maximal decceleration (unsigned) [m/s^2 or rad/s^2]")]
		public TamRegister<Single> DecelerationMaximum { get { return this[4] as TamRegister<Single>; } }

		/// <summary>[m/s^2 or rad/s^2] Maximal emergency deceleration (unsigned) </summary>
		[Browsable(false), Description("Maximal emergency deceleration (unsigned) [m/s^2 or rad/s^2]")]
		public TamRegister<Single> EmergencyDeceleration { get { return this[5] as TamRegister<Single>; } }

		/// <summary>[m/s^3 or rad/s^3] Maximal jerk (unsigned) </summary>
		[Browsable(false), Description("Maximal jerk (unsigned) [m/s^3 or rad/s^3]")]
		public TamRegister<Single> JerkMaximum { get { return this[6] as TamRegister<Single>; } }

		/// <summary>[1] Dynamic reduction factor </summary>
		[Browsable(false), Description("Dynamic reduction factor [1]")]
		public TamRegister<Single> DynamicReductionFactor { get { return this[7] as TamRegister<Single>; } }

		public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }

		public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
	}
}
