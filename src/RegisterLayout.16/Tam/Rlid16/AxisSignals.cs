namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>AxisSignals</c> in register layout 16, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class AxisSignals : RegisterComposite {
		private AxisSignals shadow;

		private AxisSignals(RegisterComposite parent, AxisSignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _general = GeneralAxisOutput.CreateGeneralAxisOutput(this, needsShadow ? shadow.General : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "General", "-", "General");
			AddComponent(_general);
			var _pathPlanner = PathPlannerOutput.CreatePathPlannerOutput(this, needsShadow ? shadow.PathPlanner : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PathPlanner", "-", "PathPlanner");
			AddComponent(_pathPlanner);
			var _positionController = PositionControllerOutput.CreatePositionControllerOutput(this, needsShadow ? shadow.PositionController : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionController", "-", "PositionController");
			AddComponent(_positionController);
			var _pathInterpolator = PathInterpolatorOutput.CreatePathInterpolatorOutput(this, needsShadow ? shadow.PathInterpolator : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PathInterpolator", "-", "PathInterpolator");
			AddComponent(_pathInterpolator);
		}

		internal static AxisSignals CreateAxisSignals(RegisterComposite parent, AxisSignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new AxisSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AxisSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The General registers.</summary>
		[Browsable(false)]
		public GeneralAxisOutput General {
			get {
				IRegisterComponent node;
				TryGetNode("General", out node);
				return node as GeneralAxisOutput;
			}
		}

		/// <summary>The PathPlanner registers.</summary>
		[Browsable(false)]
		public PathPlannerOutput PathPlanner {
			get {
				IRegisterComponent node;
				TryGetNode("PathPlanner", out node);
				return node as PathPlannerOutput;
			}
		}

		/// <summary>The PositionController registers.</summary>
		[Browsable(false)]
		public PositionControllerOutput PositionController {
			get {
				IRegisterComponent node;
				TryGetNode("PositionController", out node);
				return node as PositionControllerOutput;
			}
		}

		/// <summary>The PathInterpolator registers.</summary>
		[Browsable(false)]
		public PathInterpolatorOutput PathInterpolator {
			get {
				IRegisterComponent node;
				TryGetNode("PathInterpolator", out node);
				return node as PathInterpolatorOutput;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
