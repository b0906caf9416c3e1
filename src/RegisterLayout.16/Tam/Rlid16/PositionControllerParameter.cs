namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>PositionControllerParameter</c> in register layout 16, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PositionControllerParameter : RegisterComposite {
		private PositionControllerParameter shadow;

		private PositionControllerParameter(RegisterComposite parent, PositionControllerParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _kr = AddTamRegister<float>(needsShadow ? shadow.Kr : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Kr", "A/m or A/rad", "Gain of position PID controller", new RegisterTagAttribute("AxisParameters.PositionControllerKr"));
			var _tn = AddTamRegister<float>(needsShadow ? shadow.Tn : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Tn", "s", "Integrator time constant of position PID controller", new RegisterTagAttribute("AxisParameters.PositionControllerTn"));
			var _tv = AddTamRegister<float>(needsShadow ? shadow.Tv : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Tv", "s", "Differentiator time constant (lead) of position PID controller");
			var _t1 = AddTamRegister<float>(needsShadow ? shadow.T1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "T1", "s", "Differentiator filter time constant (lag) of position PID controller");
			var _positionErrorLimit = AddTamRegister<float>(needsShadow ? shadow.PositionErrorLimit : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionErrorLimit", "m or rad", "Error Limit (position-actualPosition) of position PID controller", new RegisterTagAttribute("AxisParameters.PositionControllerErrorLimit"));
			var _integratorOutputLimit = AddTamRegister<float>(needsShadow ? shadow.IntegratorOutputLimit : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "IntegratorOutputLimit", "A", "Limitation of integrator output (anti windup) of position PID controller");
			var _tdelay = AddTamRegister<float>(needsShadow ? shadow.Tdelay : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Tdelay", "s", "Delay-time position reference");
			var _ffx = AddTamRegister<float>(needsShadow ? shadow.Ffx : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Ffx", "A/m", "Feed-forward-factor position");
			var _ffv = AddTamRegister<float>(needsShadow ? shadow.Ffv : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Ffv", "A*s/m", "Feed-forward-factor velocity");
			var _ffa = AddTamRegister<float>(needsShadow ? shadow.Ffa : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Ffa", "A*s^2/m", "Feed-forward-factor acceleration");
			var _ffxOffset = AddTamRegister<float>(needsShadow ? shadow.FfxOffset : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FfxOffset", "A/m", "Feed-forward-offset on position");
			var _filters = BiquadFilterArray.CreateBiquadFilterArray(this, needsShadow ? shadow.Filters : null, needsShadow, ComponentOffset, 5, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Filters", "-", "Filters");
			AddComponent(_filters);
			var _outputLimit = AddTamRegister<float>(needsShadow ? shadow.OutputLimit : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "OutputLimit", "A", "Limitation of the position controller output", new RegisterTagAttribute("AxisParameters.EnvironmentMotorPeakCurrent"),new RegisterTagAttribute("AxisParameters.PositionControllerOutputLimit"));
			// The position controller block of this layout is two words longer than the registers known
			// for it (Axis: Parameters at 0xD0, Commands at 0x1A0 in the Tama layout); they are reserved here.
			AddTamArray<int>(needsShadow ? shadow.Pad : null, needsShadow, 2, access & RegisterAccess.None, EditorBrowsableState.Never, "Pad", "-", "Reserved");
		}

		internal static PositionControllerParameter CreatePositionControllerParameter(RegisterComposite parent, PositionControllerParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new PositionControllerParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PositionControllerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The Kr register.</summary>
		[Browsable(false)]
		public TamRegister<float> Kr {
			get {
				IRegisterComponent node;
				TryGetNode("Kr", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The Tn register.</summary>
		[Browsable(false)]
		public TamRegister<float> Tn {
			get {
				IRegisterComponent node;
				TryGetNode("Tn", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The Tv register.</summary>
		[Browsable(false)]
		public TamRegister<float> Tv {
			get {
				IRegisterComponent node;
				TryGetNode("Tv", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The T1 register.</summary>
		[Browsable(false)]
		public TamRegister<float> T1 {
			get {
				IRegisterComponent node;
				TryGetNode("T1", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The PositionErrorLimit register.</summary>
		[Browsable(false)]
		public TamRegister<float> PositionErrorLimit {
			get {
				IRegisterComponent node;
				TryGetNode("PositionErrorLimit", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The IntegratorOutputLimit register.</summary>
		[Browsable(false)]
		public TamRegister<float> IntegratorOutputLimit {
			get {
				IRegisterComponent node;
				TryGetNode("IntegratorOutputLimit", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The Tdelay register.</summary>
		[Browsable(false)]
		public TamRegister<float> Tdelay {
			get {
				IRegisterComponent node;
				TryGetNode("Tdelay", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The Ffx register.</summary>
		[Browsable(false)]
		public TamRegister<float> Ffx {
			get {
				IRegisterComponent node;
				TryGetNode("Ffx", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The Ffv register.</summary>
		[Browsable(false)]
		public TamRegister<float> Ffv {
			get {
				IRegisterComponent node;
				TryGetNode("Ffv", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The Ffa register.</summary>
		[Browsable(false)]
		public TamRegister<float> Ffa {
			get {
				IRegisterComponent node;
				TryGetNode("Ffa", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The FfxOffset register.</summary>
		[Browsable(false)]
		public TamRegister<float> FfxOffset {
			get {
				IRegisterComponent node;
				TryGetNode("FfxOffset", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The Filters registers.</summary>
		[Browsable(false)]
		public BiquadFilterArray Filters {
			get {
				IRegisterComponent node;
				TryGetNode("Filters", out node);
				return node as BiquadFilterArray;
			}
		}

		/// <summary>The OutputLimit register.</summary>
		[Browsable(false)]
		public TamRegister<float> OutputLimit {
			get {
				IRegisterComponent node;
				TryGetNode("OutputLimit", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The reserved words.</summary>
		[Browsable(false)]
		public TamArray<int> Pad {
			get {
				IRegisterComponent node;
				TryGetNode("Pad", out node);
				return node as TamArray<int>;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
