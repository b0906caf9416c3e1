using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

// PhoenixGeneratedFile uid:37655

#pragma warning disable 0618 // suppress "this member is marked as obsolete"
#pragma warning disable 1591 // suppress "missing XML documentation comment"
namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Holds the all path planner output registers.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")] //registersNamespace="Melbenex.Tam.Rlid19", registersVersion="7.0"
	public sealed class PathPlannerOutput : RegisterComposite {
		private PathPlannerOutput shadow;
	
		private PathPlannerOutput(RegisterComposite parent, PathPlannerOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			AddTamRegister<double>(needsShadow ? shadow.Shift : null, needsShadow, (access & RegisterAccess.None), EditorBrowsableState.Always, "Shift", "[L]", "Hidden value to shift the interpolator");
			AddTamReadonlyRegister<double>(needsShadow ? shadow.Position : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Position", "[L]", "Desired position", new RegisterTagAttribute("AxisSignals.PathPlannerPosition", null, RegisterTagInheritance.Inherit));
			AddTamReadonlyRegister<float>(needsShadow ? shadow.PositionFloat : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "PositionFloat", "[L]", "Desired position");
			AddTamReadonlyRegister<float>(needsShadow ? shadow.Velocity : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Velocity", "[L]/s", "Desired velocity", new RegisterTagAttribute("AxisSignals.PathPlannerVelocity"));
			AddTamReadonlyRegister<float>(needsShadow ? shadow.Acceleration : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Acceleration", "[L]/s²", "Desired acceleration", new RegisterTagAttribute("AxisSignals.PathPlannerAcceleration"));
			AddTamRegister<float>(needsShadow ? shadow.JerkPad : null, needsShadow, (access & RegisterAccess.None), EditorBrowsableState.Always, "JerkPad", "[L]/s³", "Desired jerk");
			AddTamReadonlyRegister<double>(needsShadow ? shadow.EndPosition : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "EndPosition", "[L]", "End position of the running move", new RegisterTagAttribute("InternalTags.PathPlannerEndPosition", null, RegisterTagInheritance.Inherit));
			AddTamReadonlyRegister<float>(needsShadow ? shadow.EndPositionFloat : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "EndPositionFloat", "[L]", "End position of the running move");
			AddTamReadonlyRegister<int>(needsShadow ? shadow.StreamGapCount : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "StreamGapCount", "1", "Number of missing stream data packets");
			AddTamReadonlyRegister<float>(needsShadow ? shadow.StreamRate : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "StreamRate", "Hz", "Frequency of the control system position stream");
			AddTamRegister<float>(needsShadow ? shadow.StreamTime : null, needsShadow, (access & RegisterAccess.None), EditorBrowsableState.Always, "StreamTime", "s", "Cycle time of the control system position stream");
			AddComponent(ModuloSignals.CreateModuloSignals(this, needsShadow ? shadow.Modulo : null, needsShadow, ComponentOffset, (access & RegisterAccess.None), EditorBrowsableState.Always, "Modulo", "-", "moduloSignals"));
			AddTamRegister<int>(needsShadow ? shadow.StreamRate2 : null, needsShadow, (access & RegisterAccess.None), EditorBrowsableState.Always, "StreamRate2", "1", "pad");
			AddTamReadonlyRegister<bool>(needsShadow ? shadow.Done : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Done", "-", "Indicates the end of a path planner move", new RegisterTagAttribute("AxisSignals.PathPlannerDoneSignal"));
		}
		internal static PathPlannerOutput CreatePathPlannerOutput(RegisterComposite parent, PathPlannerOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if ((shadow == null) && needsShadow) {
				var s_offset = offset;
				var s_access = access & RegisterAccess.Read;
				shadow = new PathPlannerOutput(parent, null, s_offset, s_access, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PathPlannerOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		private TamRegister<double> Shift { get { TryGetNode("Shift", out var r); return r as TamRegister<double>; } }
		/// <summary>
		/// Position.
		/// </summary>
		[Browsable(false), Description("Desired position [[L]]")]
		public TamReadonlyRegister<double> Position { get { TryGetNode("Position", out var r); return r as TamReadonlyRegister<double>; } }
		/// <summary>
		/// Position v float.
		/// </summary>
		[Browsable(false), Description("Desired position [[L]]")]
		public TamReadonlyRegister<float> PositionFloat { get { TryGetNode("PositionFloat", out var r); return r as TamReadonlyRegister<float>; } }
		/// <summary>
		/// Velocity.
		/// </summary>
		[Browsable(false), Description("Desired velocity [[L]/s]")]
		public TamReadonlyRegister<float> Velocity { get { TryGetNode("Velocity", out var r); return r as TamReadonlyRegister<float>; } }
		/// <summary>
		/// Acceleration.
		/// </summary>
		[Browsable(false), Description("Desired acceleration [[L]/s²]")]
		public TamReadonlyRegister<float> Acceleration { get { TryGetNode("Acceleration", out var r); return r as TamReadonlyRegister<float>; } }
		private TamRegister<float> JerkPad { get { TryGetNode("JerkPad", out var r); return r as TamRegister<float>; } }
		/// <summary>
		/// End position.
		/// </summary>
		[Browsable(false), Description("End position of the running move [[L]]")]
		public TamReadonlyRegister<double> EndPosition { get { TryGetNode("EndPosition", out var r); return r as TamReadonlyRegister<double>; } }
		/// <summary>
		/// End position float.
		/// </summary>
		[Browsable(false), Description("End position of the running move [[L]]")]
		public TamReadonlyRegister<float> EndPositionFloat { get { TryGetNode("EndPositionFloat", out var r); return r as TamReadonlyRegister<float>; } }
		/// <summary>
		/// Stream gap count.
		/// </summary>
		[Browsable(false), Description("Number of missing stream data packets [1]")]
		public TamReadonlyRegister<int> StreamGapCount { get { TryGetNode("StreamGapCount", out var r); return r as TamReadonlyRegister<int>; } }
		/// <summary>
		/// Stream rate.
		/// </summary>
		[Browsable(false), Description("Frequency of the control system position stream [Hz]")]
		public TamReadonlyRegister<float> StreamRate { get { TryGetNode("StreamRate", out var r); return r as TamReadonlyRegister<float>; } }
		private TamRegister<float> StreamTime { get { TryGetNode("StreamTime", out var r); return r as TamRegister<float>; } }
		private ModuloSignals Modulo { get { TryGetNode("Modulo", out var r); return r as ModuloSignals; } }
		private TamRegister<int> StreamRate2 { get { TryGetNode("StreamRate2", out var r); return r as TamRegister<int>; } }
		/// <summary>
		/// Done.
		/// </summary>
		[Browsable(false), Description("Indicates the end of a path planner move")]
		public TamReadonlyRegister<bool> Done { get { TryGetNode("Done", out var r); return r as TamReadonlyRegister<bool>; } }
		/// <summary>
		/// &lt;return&gt;
		/// Relative offset to the shadow instance of this component.
		/// &lt;/return&gt;
		/// </summary>
		public override uint ShadowOffset {
			get {
				IRegisterComponent shadow = this.shadow;
				// We need the shadow.Offset because it's composition is not in sync, if it was we could simply sum offsets.
				return shadow.Offset;
			}
		}
		/// <summary>
		/// &lt;return&gt;
		/// <c>True</c> if this instance may be committed, <c>false</c> otherwise.
		/// &lt;/return&gt;
		/// </summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
#pragma warning restore 0618
#pragma warning restore 1591
