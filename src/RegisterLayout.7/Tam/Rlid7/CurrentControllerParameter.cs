namespace Melbenex.Tam.Rlid7 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Current Controller Parameter of the Register Layout Id3.
	/// </summary>
	/// <remarks>
	/// This is the register group '
	/// CurrentControllerParameter'.<br/>
	/// </remarks>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class CurrentControllerParameter : RegisterComposite {
		/// <summary>
		/// Constructs a CurrentControllerParameter.
		/// </summary>
		private CurrentControllerParameter(RegisterComposite parent, CurrentControllerParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = !ReferenceEquals(shadow, null);
			this.shadow = hasShadow ? shadow : this;

			// _mappings: All register components that have a 1:1 relation to a TAM register. (Not derived or combined registers).
			var krD = this.AddTamRegister<float>(hasShadow ? shadow.KrD : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "KrD", "V/A", @"Gain of the current PI controller channel D",
				new RegisterTagAttribute("AxisParameters.CurrentControllerKrD")
			);
			var tnD = this.AddTamRegister<float>(hasShadow ? shadow.TnD : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "TnD", "s", @"Integrator time constant of current PI controller channel D",
				new RegisterTagAttribute("AxisParameters.CurrentControllerTnD")
			);
			var currentErrorLimitD = this.AddTamRegister<float>(hasShadow ? shadow.CurrentErrorLimitD : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CurrentErrorLimitD", "A", @"Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D",
				new RegisterTagAttribute("AxisParameters.CurrentControllerErrorLimitD")
			);
			var integratorOutputLimitD = this.AddTamRegister<float>(hasShadow ? shadow.IntegratorOutputLimitD : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "IntegratorOutputLimitD", "V", @"Error Limit of integrator output (anti windup) of current PI controller channel D"
			);
			var outputLimitD = this.AddTamRegister<float>(hasShadow ? shadow.OutputLimitD : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "OutputLimitD", "V", @"Limitation of the current controller output channel D"
			);
			var krQ = this.AddTamRegister<float>(hasShadow ? shadow.KrQ : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "KrQ", "V/A", @"Gain of the current PI controller channel Q",
				new RegisterTagAttribute("AxisParameters.CurrentControllerKrQ")
			);
			var tnQ = this.AddTamRegister<float>(hasShadow ? shadow.TnQ : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "TnQ", "s", @"Integrator time constant of current PI controller channel Q",
				new RegisterTagAttribute("AxisParameters.CurrentControllerTnQ")
			);
			var currentErrorLimitQ = this.AddTamRegister<float>(hasShadow ? shadow.CurrentErrorLimitQ : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CurrentErrorLimitQ", "A", @"Limit (desiredCurrent-actualCurrent) of current PI controller channel Q",
				new RegisterTagAttribute("AxisParameters.CurrentControllerErrorLimitQ")
			);
			var integratorOutputLimitQ = this.AddTamRegister<float>(hasShadow ? shadow.IntegratorOutputLimitQ : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "IntegratorOutputLimitQ", "V", @"Error Limit of integrator output (anti windup) of current PI controller channel Q"
			);
			var outputLimitQ = this.AddTamRegister<float>(hasShadow ? shadow.OutputLimitQ : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "OutputLimitQ", "V", @"Limitation of the current controller output channel Q",
				new RegisterTagAttribute("AxisParameters.CurrentControllerOutputLimit")
			);
		}

		internal static CurrentControllerParameter CreateCurrentControllerParameter(RegisterComposite parent, CurrentControllerParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new CurrentControllerParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new CurrentControllerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gain of the current PI controller channel D [V/A]
		/// </summary>
		[Browsable(false)]
		[Description("Gain of the current PI controller channel D [V/A]")]
		public TamRegister<float> KrD {
			get { return this[0] as TamRegister<float>; }
		}

		/// <summary>
		/// Integrator time constant of current PI controller channel D [s]
		/// </summary>
		[Browsable(false)]
		[Description("Integrator time constant of current PI controller channel D [s]")]
		public TamRegister<float> TnD {
			get { return this[1] as TamRegister<float>; }
		}

		/// <summary>
		/// Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D [A]
		/// </summary>
		[Browsable(false)]
		[Description("Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D [A]")]
		public TamRegister<float> CurrentErrorLimitD {
			get { return this[2] as TamRegister<float>; }
		}

		/// <summary>
		/// Error Limit of integrator output (anti windup) of current PI controller channel D [V]
		/// </summary>
		[Browsable(false)]
		[Description("Error Limit of integrator output (anti windup) of current PI controller channel D [V]")]
		public TamRegister<float> IntegratorOutputLimitD {
			get { return this[3] as TamRegister<float>; }
		}

		/// <summary>
		/// Limitation of the current controller output channel D [V]
		/// </summary>
		[Browsable(false)]
		[Description("Limitation of the current controller output channel D [V]")]
		public TamRegister<float> OutputLimitD {
			get { return this[4] as TamRegister<float>; }
		}

		/// <summary>
		/// Gain of the current PI controller channel Q [V/A]
		/// </summary>
		[Browsable(false)]
		[Description("Gain of the current PI controller channel Q [V/A]")]
		public TamRegister<float> KrQ {
			get { return this[5] as TamRegister<float>; }
		}

		/// <summary>
		/// Integrator time constant of current PI controller channel Q [s]
		/// </summary>
		[Browsable(false)]
		[Description("Integrator time constant of current PI controller channel Q [s]")]
		public TamRegister<float> TnQ {
			get { return this[6] as TamRegister<float>; }
		}

		/// <summary>
		/// Limit (desiredCurrent-actualCurrent) of current PI controller channel Q [A]
		/// </summary>
		[Browsable(false)]
		[Description("Limit (desiredCurrent-actualCurrent) of current PI controller channel Q [A]")]
		public TamRegister<float> CurrentErrorLimitQ {
			get { return this[7] as TamRegister<float>; }
		}

		/// <summary>
		/// Error Limit of integrator output (anti windup) of current PI controller channel Q [V]
		/// </summary>
		[Browsable(false)]
		[Description("Error Limit of integrator output (anti windup) of current PI controller channel Q [V]")]
		public TamRegister<float> IntegratorOutputLimitQ {
			get { return this[8] as TamRegister<float>; }
		}

		/// <summary>
		/// Limitation of the current controller output channel Q [V]
		/// </summary>
		[Browsable(false)]
		[Description("Limitation of the current controller output channel Q [V]")]
		public TamRegister<float> OutputLimitQ {
			get { return this[9] as TamRegister<float>; }
		}

		private CurrentControllerParameter shadow;

		/// <summary>
		/// Offset for RAM registers in relation to their Flash conterparts.
		/// </summary>
		public override uint ShadowOffset {
			get { return shadow.Offset; }
		}

		/// <summary>
		/// Can the parameter set be committed to flash memory?
		/// </summary>
		public override bool IsCommittable {
			get { return !ReferenceEquals(this, shadow); }
		}
	}
}
