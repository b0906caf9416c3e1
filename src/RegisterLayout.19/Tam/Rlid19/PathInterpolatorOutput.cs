using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

// PhoenixGeneratedFile uid:37655

#pragma warning disable 0618 // suppress "this member is marked as obsolete"
#pragma warning disable 1591 // suppress "missing XML documentation comment"
namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Holds the all path interpolator output registers.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")] //registersNamespace="Melbenex.Tam.Rlid19", registersVersion="7.0"
	public sealed class PathInterpolatorOutput : RegisterComposite {
		private PathInterpolatorOutput shadow;
	
		private PathInterpolatorOutput(RegisterComposite parent, PathInterpolatorOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			AddTamReadonlyRegister<double>(needsShadow ? shadow.Position : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Position", "[L]", "Desired position", new RegisterTagAttribute("AxisSignals.InterpolatorPosition"));
			AddTamReadonlyRegister<float>(needsShadow ? shadow.PositionFloat : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "PositionFloat", "[L]", "Desired position");
			AddTamReadonlyRegister<float>(needsShadow ? shadow.Velocity : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Velocity", "[L]/s", "Interpolated desired velocity", new RegisterTagAttribute("AxisSignals.InterpolatorVelocity"));
			AddTamReadonlyRegister<float>(needsShadow ? shadow.Acceleration : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Acceleration", "[L]/s²", "Interpolated desired acceleration", new RegisterTagAttribute("AxisSignals.InterpolatorAcceleration"));
			AddTamReadonlyRegister<float>(needsShadow ? shadow.Jerk : null, needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Jerk", "[L]/s³", "Desired jerk");
		}
		internal static PathInterpolatorOutput CreatePathInterpolatorOutput(RegisterComposite parent, PathInterpolatorOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if ((shadow == null) && needsShadow) {
				var s_offset = offset;
				var s_access = access & RegisterAccess.Read;
				shadow = new PathInterpolatorOutput(parent, null, s_offset, s_access, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PathInterpolatorOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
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
		[Browsable(false), Description("Interpolated desired velocity [[L]/s]")]
		public TamReadonlyRegister<float> Velocity { get { TryGetNode("Velocity", out var r); return r as TamReadonlyRegister<float>; } }
		/// <summary>
		/// Acceleration.
		/// </summary>
		[Browsable(false), Description("Interpolated desired acceleration [[L]/s²]")]
		public TamReadonlyRegister<float> Acceleration { get { TryGetNode("Acceleration", out var r); return r as TamReadonlyRegister<float>; } }
		/// <summary>
		/// Jerk.
		/// </summary>
		[Browsable(false), Description("Desired jerk [[L]/s³]")]
		public TamReadonlyRegister<float> Jerk { get { TryGetNode("Jerk", out var r); return r as TamReadonlyRegister<float>; } }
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
