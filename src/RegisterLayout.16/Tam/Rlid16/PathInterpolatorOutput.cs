namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Interpolated path generator output signals
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PathInterpolatorOutput : RegisterComposite {
		// Keeps a reference to the shadow register bank (only set for committable links)
		PathInterpolatorOutput shadow;
		/// <summary>
		/// Initializes a new instance of the register bank with
		/// the name "PathInterpolatorOutput".
		/// </summary>
		/// <param name="offset">
		/// Base address of the register bank.
		/// </param>
		/// <param name="access">
		/// <see cref="RegisterAccess.Read"/> for read-only access,
		/// <see cref="RegisterAccess.ReadWrite"/> for read-write access.
		/// </param>
		/// <param name="browsableState">
		/// The initial <see cref="EditorBrowsableState"/> when displayed
		/// in the property grid.
		/// </param>
		private PathInterpolatorOutput(RegisterComposite parent, PathInterpolatorOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			bool hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			TamReadonlyRegister<Float40> positionRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.Position : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Position", "m or rad", "Desired position", new RegisterTagAttribute("AxisSignals.InterpolatorPosition", null));
			TamReadonlyRegister<float> velocityRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.Velocity : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Velocity", "m/s or rad/s", "Interpolated desired velocity", new RegisterTagAttribute("AxisSignals.InterpolatorVelocity", null));
			TamReadonlyRegister<float> accelerationRegister = this.AddTamReadonlyRegister(hasShadow ? shadow.Acceleration : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Acceleration", "m/s^2 or rad/s^2", "Interpolated desired acceleration", new RegisterTagAttribute("AxisSignals.InterpolatorAcceleration", null));
		}

		internal static PathInterpolatorOutput CreatePathInterpolatorOutput(RegisterComposite parent, PathInterpolatorOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new PathInterpolatorOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PathInterpolatorOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Desired position [m or rad]
		/// </summary>
		[Browsable(false), Description("Desired position [m or rad]")]
		public TamReadonlyRegister<Float40> Position {
			get { return this[0] as TamReadonlyRegister<Float40>; }
		}

		/// <summary>
		/// Interpolated desired velocity [m/s or rad/s]
		/// </summary>
		[Browsable(false), Description("Interpolated desired velocity [m/s or rad/s]")]
		public TamReadonlyRegister<float> Velocity {
			get { return this[1] as TamReadonlyRegister<float>; }
		}

		/// <summary>
		/// Interpolated desired acceleration [m/s^2 or rad/s^2]
		/// </summary>
		[Browsable(false), Description("Interpolated desired acceleration [m/s^2 or rad/s^2]")]
		public TamReadonlyRegister<float> Acceleration {
			get { return this[2] as TamReadonlyRegister<float>; }
		}

		/// <inheritdoc/>
		public override uint ShadowOffset {
			get { IRegisterComponent result = this.shadow; return result.Offset; }
		}

		/// <inheritdoc/>
		public override bool IsCommittable {
			get { return this != this.shadow; }
		}
	}
}
