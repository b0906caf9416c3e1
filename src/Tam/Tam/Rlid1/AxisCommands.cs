using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	internal sealed partial class AxisCommands :RegisterComposite {

		private AxisCommands shadow;

		private AxisCommands(
			RegisterComposite parent,
			AxisCommands shadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) : base (
			parent,
			offset,
			access,
			browsableState,
			name,
			unit,
			description,
			tags
		) {
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;
			var subNodePathPlanner = PathPlannerCommands.CreatePathPlannerCommands(
				this,
				isShadow ? shadow.PathPlanner : null,
				isShadow,
				ComponentOffset,
				access & RegisterAccess.ReadWriteNonPersistent,
				EditorBrowsableState.Always,
				"PathPlanner",
				"-",
				"Path planner commands"
			);
			AddComponent(subNodePathPlanner);
			AddTamRegister<int>(
				isShadow ? shadow.OverrideControlSystem : null,
				isShadow,
				access & RegisterAccess.ReadWriteNonPersistent,
				EditorBrowsableState.Always,
				"OverrideControlSystem",
				"-",
				"Do not consider control commands from the control system"
			);
		} // Ctor

		internal static AxisCommands CreateAxisCommands(
			RegisterComposite parent,
			AxisCommands shadow,
			bool needsShadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) {
			if (shadow == null & needsShadow) {
				shadow = new AxisCommands(
					parent,
					null,
					offset,
					access & RegisterAccess.Read,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags
				);
				offset += shadow.SingleSize;
			}
			return new AxisCommands(
				parent,
				shadow,
				offset,
				access,
				browsableState,
				name,
				unit,
				description,
				tags
			);
		} // Create AxisCommands Minion

		[Browsable(false), Description("Path planner commands")]
		public PathPlannerCommands PathPlanner {
			get {
				IRegisterComponent result;
				TryGetNode("PathPlanner", out result);
				return result as PathPlannerCommands;
			}
		} // PathPlanner

		[Browsable(false), Description("Do not consider control commands from the control system")]
		public TamRegister<int> OverrideControlSystem {
			get {
				IRegisterComponent result;
				TryGetNode("OverrideControlSystem", out result);
				return result as TamRegister<int>;
			}
		} // OverrideControlSystem

		public override uint ShadowOffset { get {
			IRegisterComponent result = shadow;
			return result.Offset;
		} } // ShadowOffset

		public override bool IsCommittable {
			get { return this != shadow; }
		} // Commitable
	} // AxisCommands
} // Melbenex.Tam.Rlid1
