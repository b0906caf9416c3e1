namespace Melbenex.Tam.Rlid6 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Angle Search Parameter of the Register Layout Id3.
	/// </summary>
	/// <remarks>
	/// This is the register group '
	/// AngleSearchParameter'.<br/>
	/// </remarks>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class AngleSearchParameter : RegisterComposite {
		/// <summary>
		/// Constructs a AngleSearchParameter.
		/// </summary>
		private AngleSearchParameter(RegisterComposite parent, AngleSearchParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = !ReferenceEquals(shadow, null);
			this.shadow = hasShadow ? shadow : this;

			// _mappings: All register components that have a 1:1 relation to a TAM register. (Not derived or combined registers).
			var startTime = this.AddTamRegister<float>(hasShadow ? shadow.StartTime : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "StartTime", "s", @"Start time for the modulation ramps"
			);
			var rampRiseTime = this.AddTamRegister<float>(hasShadow ? shadow.RampRiseTime : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "RampRiseTime", "s", @"First ramp time for angle search current"
			);
			var rampConstTime = this.AddTamRegister<float>(hasShadow ? shadow.RampConstTime : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "RampConstTime", "s", @"Constant phase time for angle search current"
			);
			var currentAmplitude = this.AddTamRegister<float>(hasShadow ? shadow.CurrentAmplitude : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CurrentAmplitude", "A", @"Current amplitude applied during angle search"
			);
			var sineAmplitude = this.AddTamRegister<float>(hasShadow ? shadow.SineAmplitude : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "SineAmplitude", "rad", @"Sine amplitude for angle search versor modulation"
			);
			var sineFrequency = this.AddTamRegister<float>(hasShadow ? shadow.SineFrequency : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "SineFrequency", "Hz", @"Sine frequency for angle search versor modulation"
			);
		}

		internal static AngleSearchParameter CreateAngleSearchParameter(RegisterComposite parent, AngleSearchParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new AngleSearchParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new AngleSearchParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Start time for the modulation ramps [s]
		/// </summary>
		[Browsable(false)]
		[Description("Start time for the modulation ramps [s]")]
		public TamRegister<float> StartTime {
			get { return this[0] as TamRegister<float>; }
		}

		/// <summary>
		/// First ramp time for angle search current [s]
		/// </summary>
		[Browsable(false)]
		[Description("First ramp time for angle search current [s]")]
		public TamRegister<float> RampRiseTime {
			get { return this[1] as TamRegister<float>; }
		}

		/// <summary>
		/// Constant phase time for angle search current [s]
		/// </summary>
		[Browsable(false)]
		[Description("Constant phase time for angle search current [s]")]
		public TamRegister<float> RampConstTime {
			get { return this[2] as TamRegister<float>; }
		}

		/// <summary>
		/// Current amplitude applied during angle search [A]
		/// </summary>
		[Browsable(false)]
		[Description("Current amplitude applied during angle search [A]")]
		public TamRegister<float> CurrentAmplitude {
			get { return this[3] as TamRegister<float>; }
		}

		/// <summary>
		/// Sine amplitude for angle search versor modulation [rad]
		/// </summary>
		[Browsable(false)]
		[Description("Sine amplitude for angle search versor modulation [rad]")]
		public TamRegister<float> SineAmplitude {
			get { return this[4] as TamRegister<float>; }
		}

		/// <summary>
		/// Sine frequency for angle search versor modulation [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Sine frequency for angle search versor modulation [Hz]")]
		public TamRegister<float> SineFrequency {
			get { return this[5] as TamRegister<float>; }
		}

		private AngleSearchParameter shadow;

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
