using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	internal sealed class PathPlannerCommands :RegisterComposite {

		private PathPlannerCommands shadow;

		private PathPlannerCommands(
			RegisterComposite parent,
			PathPlannerCommands shadow,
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
			var subNodeTorqueLimitation = TorqueLimitCommands.CreateTorqueLimitCommands(
				this,
				isShadow ? shadow.TorqueLimitation : null,
				isShadow,
				ComponentOffset,
				access & RegisterAccess.ReadWrite,
				EditorBrowsableState.Always,
				"TorqueLimitation",
				"-",
				"Torque limitation commands"
			);
			AddComponent(subNodeTorqueLimitation);
		} // Ctor

		internal static PathPlannerCommands CreatePathPlannerCommands(
			RegisterComposite parent,
			PathPlannerCommands shadow,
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
				shadow = new PathPlannerCommands(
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
			return new PathPlannerCommands(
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
		} // Create PathPlannerCommands Minion

		[Browsable(false), Description("Torque limitation commands")]
		public TorqueLimitCommands TorqueLimitation {
			get {
				IRegisterComponent result;
				TryGetNode("TorqueLimitation", out result);
				return result as TorqueLimitCommands;
			}
		} // TorqueLimitation

		public override uint ShadowOffset { get {
			IRegisterComponent result = shadow;
			return result.Offset;
		} } // ShadowOffset

		public override bool IsCommittable {
			get { return this != shadow; }
		} // Commitable
	} // PathPlannerCommands
} // Melbenex.Tam.Rlid1
