namespace Melbenex.Tam.Rlid17 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	
	/// <summary>
	/// Parameters of a position PID controller. Input = desired position, output = reference current.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PositionControllerParameter : RegisterComposite {
		private PositionControllerParameter shadow;
		
		private PositionControllerParameter(RegisterComposite parent, PositionControllerParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) :
				base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			/// <summary>
			/// Gain of position PID controller
			/// </summary>
			var @__kr = base.AddTamRegister<float>(needsShadow ? shadow.Kr : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Kr", "A/m or A/rad", @"Gain of position PID controller", new RegisterTagAttribute("AxisParameters.PositionControllerKr", (string)null));

			/// <summary>
			/// Integrator time constant of position PID controller
			/// </summary>
			var @__tn = base.AddTamRegister<float>(needsShadow ? shadow.Tn : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Tn", "s", @"Integrator time constant of position PID controller", new RegisterTagAttribute("AxisParameters.PositionControllerTn", (string)null));

			/// <summary>
			/// Differentiator time constant (lead) of position PID controller
			/// </summary>
			var @__tv = base.AddTamRegister<float>(needsShadow ? shadow.Tv : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Tv", "s", @"Differentiator time constant (lead) of position PID controller");

			/// <summary>
			/// Differentiator filter time constant (lag) of position PID controller
			/// </summary>
			var @__t1 = base.AddTamRegister<float>(needsShadow ? shadow.T1 : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "T1", "s", @"Differentiator filter time constant (lag) of position PID controller");

			/// <summary>
			/// Error Limit (desiredPosition-actualPosition) of position PID controller
			/// </summary>
			var @__positionErrorLimit = base.AddTamRegister<float>(needsShadow ? shadow.PositionErrorLimit : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "PositionErrorLimit", "m or rad", @"Error Limit (desiredPosition-actualPosition) of position PID controller", new RegisterTagAttribute("AxisParameters.PositionControllerErrorLimit", (string)null));

			/// <summary>
			/// Limitation of integrator output (anti windup) of position PID controller
			/// </summary>
			var @__integratorOutputLimit = base.AddTamRegister<float>(needsShadow ? shadow.IntegratorOutputLimit : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "IntegratorOutputLimit", "A", @"Limitation of integrator output (anti windup) of position PID controller");

			/// <summary>
			/// Feed-forward-factor position
			/// </summary>
			var @__ffx = base.AddTamRegister<float>(needsShadow ? shadow.Ffx : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Ffx", "A/m or A/rad", @"Feed-forward-factor position");

			/// <summary>
			/// Feed-forward-factor velocity
			/// </summary>
			var @__ffv = base.AddTamRegister<float>(needsShadow ? shadow.Ffv : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Ffv", "A*s/m or A*s/rad", @"Feed-forward-factor velocity");

			/// <summary>
			/// Feed-forward-factor acceleration
			/// </summary>
			var @__ffa = base.AddTamRegister<float>(needsShadow ? shadow.Ffa : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Ffa", "A*s^2/m or A*s^2/rad", @"Feed-forward-factor acceleration");

			/// <summary>
			/// Feed-forward-offset on position
			/// </summary>
			var @__ffxOffset = base.AddTamRegister<float>(needsShadow ? shadow.FfxOffset : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "FfxOffset", "m or rad", @"Feed-forward-offset on position");

			/// <summary>
			/// Limitation of the position controller output
			/// </summary>
			var @__outputLimit = base.AddTamRegister<float>(needsShadow ? shadow.OutputLimit : null, needsShadow, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "OutputLimit", "A", @"Limitation of the position controller output", new RegisterTagAttribute("AxisParameters.PositionControllerOutputLimit", (string)null));

			/// <summary>
			/// Make the enclosing struct divisable by 8
			/// </summary>
			var @__pad = base.AddTamRegister<int>(needsShadow ? shadow.Pad : null, needsShadow, access & 0, EditorBrowsableState.Always, "Pad", "-", @"Make the enclosing struct divisable by 8");

			/// <summary>
			/// Array of biquad filters in the position controller path
			/// </summary>
			var @__filters = BiquadFilterArray.CreateBiquadFilterArray(this, needsShadow ? shadow.Filters : null, needsShadow, ComponentOffset, 5, access & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Filters", "-", @"Array of biquad filters in the position controller path", new RegisterTagAttribute("AxisParameters.BiquadFilter", (string)null, RegisterTagInheritance.Inherit));
			this.AddComponent(@__filters);
		}
		
		internal static PositionControllerParameter CreatePositionControllerParameter(RegisterComposite parent, PositionControllerParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new PositionControllerParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PositionControllerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		/// <summary>
		/// Gain of position PID controller [A/m or A/rad]
		/// </summary>
		[Browsable(false)]
		[Description("Gain of position PID controller [A/m or A/rad]")]
		public TamRegister<float> Kr {
			get { return this[0] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Integrator time constant of position PID controller [s]
		/// </summary>
		[Browsable(false)]
		[Description("Integrator time constant of position PID controller [s]")]
		public TamRegister<float> Tn {
			get { return this[1] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Differentiator time constant (lead) of position PID controller [s]
		/// </summary>
		[Browsable(false)]
		[Description("Differentiator time constant (lead) of position PID controller [s]")]
		public TamRegister<float> Tv {
			get { return this[2] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Differentiator filter time constant (lag) of position PID controller [s]
		/// </summary>
		[Browsable(false)]
		[Description("Differentiator filter time constant (lag) of position PID controller [s]")]
		public TamRegister<float> T1 {
			get { return this[3] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Error Limit (desiredPosition-actualPosition) of position PID controller [m or rad]
		/// </summary>
		[Browsable(false)]
		[Description("Error Limit (desiredPosition-actualPosition) of position PID controller [m or rad]")]
		public TamRegister<float> PositionErrorLimit {
			get { return this[4] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Limitation of integrator output (anti windup) of position PID controller [A]
		/// </summary>
		[Browsable(false)]
		[Description("Limitation of integrator output (anti windup) of position PID controller [A]")]
		public TamRegister<float> IntegratorOutputLimit {
			get { return this[5] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Feed-forward-factor position [A/m or A/rad]
		/// </summary>
		[Browsable(false)]
		[Description("Feed-forward-factor position [A/m or A/rad]")]
		public TamRegister<float> Ffx {
			get { return this[6] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Feed-forward-factor velocity [A*s/m or A*s/rad]
		/// </summary>
		[Browsable(false)]
		[Description("Feed-forward-factor velocity [A*s/m or A*s/rad]")]
		public TamRegister<float> Ffv {
			get { return this[7] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Feed-forward-factor acceleration [A*s^2/m or A*s^2/rad]
		/// </summary>
		[Browsable(false)]
		[Description("Feed-forward-factor acceleration [A*s^2/m or A*s^2/rad]")]
		public TamRegister<float> Ffa {
			get { return this[8] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Feed-forward-offset on position [m or rad]
		/// </summary>
		[Browsable(false)]
		[Description("Feed-forward-offset on position [m or rad]")]
		public TamRegister<float> FfxOffset {
			get { return this[9] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Limitation of the position controller output [A]
		/// </summary>
		[Browsable(false)]
		[Description("Limitation of the position controller output [A]")]
		public TamRegister<float> OutputLimit {
			get { return this[10] as TamRegister<float>; }
		}
		
		/// <summary>
		/// Make the enclosing struct divisable by 8
		/// </summary>
		TamRegister<int> Pad {
			get { return this[11] as TamRegister<int>; }
		}
		
		/// <summary>
		/// Array of biquad filters in the position controller path
		/// </summary>
		[Browsable(false)]
		[Description("Array of biquad filters in the position controller path")]
		public BiquadFilterArray Filters {
			get { return this[12] as BiquadFilterArray; }
		}
		
		/// <summary>Gets the 32 bit offset relative to the top of the shadowing composite.</summary>
		public override uint ShadowOffset {
			get { return ((IRegisterComponent)shadow).Offset; }
		}
		
		/// <summary>Determines if the component's value can be committed.</summary>
		/// <value>Returns <c>false</c>, if this component is read-only or has no physical shadow.</value>
		public override bool IsCommittable {
			get { return this != shadow; }
		}
	}
}
