namespace Melbenex.Tam.Rlid7 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PositionControllerParameter: RegisterComposite {

		private PositionControllerParameter shadow;

		private PositionControllerParameter(RegisterComposite parent, PositionControllerParameter shadow, uint offset,
			RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			:base(parent, offset, access, browsableState, name, unit, description, tags) {

			var isShadow = shadow != null; this.shadow = isShadow ? shadow : this;
			var Kr_ = AddTamRegister<float>(isShadow ? shadow.Kr : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Kr", "A/m or A/rad", "Gain of position PID controller", new RegisterTagAttribute("AxisParameters.PositionControllerKr"));
			var Tn_ = AddTamRegister<float>(isShadow ? shadow.Tn : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Tn", "s", "Integrator time constant of position PID controller", new RegisterTagAttribute("AxisParameters.PositionControllerTn"));
			var Tv_ = AddTamRegister<float>(isShadow ? shadow.Tv : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Tv", "s", "Differentiator time constant (lead) of position PID controller");
			var T1_ = AddTamRegister<float>(isShadow ? shadow.T1 : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "T1", "s", "Differentiator filter time constant (lag) of position PID controller");
			var PositionErrorLimit_ = AddTamRegister<float>(isShadow ? shadow.PositionErrorLimit : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PositionErrorLimit", "m or rad", "Error Limit (position-actualPosition) of position PID controller", new RegisterTagAttribute("AxisParameters.PositionControllerErrorLimit"));
			var IntegratorOutputLimit_ = AddTamRegister<float>(isShadow ? shadow.IntegratorOutputLimit : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "IntegratorOutputLimit", "A", "Limitation of integrator output (anti windup) of position PID controller");
			var Tdelay_ = AddTamRegister<float>(isShadow ? shadow.Tdelay : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Tdelay", "s", "Delay-time position reference");
			var Ffx_ = AddTamRegister<float>(isShadow ? shadow.Ffx : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Ffx", "A/m", "Feed-forward-factor position");
			var Ffv_ = AddTamRegister<float>(isShadow ? shadow.Ffv : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Ffv", "A*s/m", "Feed-forward-factor velocity");
			var Ffa_ = AddTamRegister<float>(isShadow ? shadow.Ffa : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Ffa", "A*s^2/m", "Feed-forward-factor acceleration");
			var FfxOffset_ = AddTamRegister<float>(isShadow ? shadow.FfxOffset : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FfxOffset", "A/m", "Feed-forward-offset on position");
			var FilterTypeA_ = AddTamRegister<FilterType>(isShadow ? shadow.FilterTypeA : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FilterTypeA", "-", "Filter A: Selected filter type");
			var EdgeFrequency1A_ = AddTamRegister<float>(isShadow ? shadow.EdgeFrequency1A : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency1A", "Hz", "Filter A: Edge frequency denominator");
			var DampingFactor1A_ = AddTamRegister<float>(isShadow ? shadow.DampingFactor1A : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor1A", "1", "Filter A: Damping factor denominator");
			var EdgeFrequency2A_ = AddTamRegister<float>(isShadow ? shadow.EdgeFrequency2A : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency2A", "Hz", "Filter A: Edge frequency numerator");
			var DampingFactor2A_ = AddTamRegister<float>(isShadow ? shadow.DampingFactor2A : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor2A", "1", "Filter A: Damping factor numerator");
			var FilterTypeB_ = AddTamRegister<FilterType>(isShadow ? shadow.FilterTypeB : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FilterTypeB", "-", "Filter B: Selected filter type");
			var EdgeFrequency1B_ = AddTamRegister<float>(isShadow ? shadow.EdgeFrequency1B : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency1B", "Hz", "Filter B: Edge frequency denominator");
			var DampingFactor1B_ = AddTamRegister<float>(isShadow ? shadow.DampingFactor1B : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor1B", "1", "Filter B: Damping factor denominator");
			var EdgeFrequency2B_ = AddTamRegister<float>(isShadow ? shadow.EdgeFrequency2B : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency2B", "Hz", "Filter B: Edge frequency numerator");
			var DampingFactor2B_ = AddTamRegister<float>(isShadow ? shadow.DampingFactor2B : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor2B", "1", "Filter B: Damping factor numerator");
			var FilterTypeC_ = AddTamRegister<FilterType>(isShadow ? shadow.FilterTypeC : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FilterTypeC", "-", "Filter C: Selected filter type");
			var EdgeFrequency1C_ = AddTamRegister<float>(isShadow ? shadow.EdgeFrequency1C : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency1C", "Hz", "Filter C: Edge frequency denominator");
			var DampingFactor1C_ = AddTamRegister<float>(isShadow ? shadow.DampingFactor1C : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor1C", "1", "Filter C: Damping factor denominator");
			var EdgeFrequency2C_ = AddTamRegister<float>(isShadow ? shadow.EdgeFrequency2C : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EdgeFrequency2C", "Hz", "Filter C: Edge frequency numerator");
			var DampingFactor2C_ = AddTamRegister<float>(isShadow ? shadow.DampingFactor2C : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DampingFactor2C", "1", "Filter C: Damping factor numerator");
			var OutputLimit_ = AddTamRegister<float>(isShadow ? shadow.OutputLimit : null, isShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "OutputLimit", "A", "Limitation of the position controller output", new RegisterTagAttribute("AxisParameters.EnvironmentMotorPeakCurrent"),new RegisterTagAttribute("AxisParameters.PositionControllerOutputLimit"));
		}
		internal static PositionControllerParameter CreatePositionControllerParameter(RegisterComposite parent, PositionControllerParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {

			if (shadow == null & needsShadow) {
				shadow = new PositionControllerParameter(parent, null, offset, access & RegisterAccess.ReadWrite, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PositionControllerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#region Register $R1140$
		/// <summary>
		/// Gain of position PID controller [A/m or A/rad]
		/// </summary>
		[Browsable(false)]
		[Description("Gain of position PID controller [A/m or A/rad]")]
		public TamRegister<float> Kr { get { return this[0] as TamRegister<float>; } }
		#endregion Register $R1140$

		#region Register $R1142$
		/// <summary>
		/// Integrator time constant of position PID controller [s]
		/// </summary>
		[Browsable(false)]
		[Description("Integrator time constant of position PID controller [s]")]
		public TamRegister<float> Tn { get { return this[1] as TamRegister<float>; } }
		#endregion Register $R1142$

		#region Register $R502$
		/// <summary>
		/// Differentiator time constant (lead) of position PID controller [s]
		/// </summary>
		[Browsable(false)]
		[Description("Differentiator time constant (lead) of position PID controller [s]")]
		public TamRegister<float> Tv { get { return this[2] as TamRegister<float>; } }
		#endregion Register $R502$

		#region Register $R503$
		/// <summary>
		/// Differentiator filter time constant (lag) of position PID controller [s]
		/// </summary>
		[Browsable(false)]
		[Description("Differentiator filter time constant (lag) of position PID controller [s]")]
		public TamRegister<float> T1 { get { return this[3] as TamRegister<float>; } }
		#endregion Register $R503$

		#region Register $R1144$
		/// <summary>
		/// Error Limit (position-actualPosition) of position PID controller [m or rad]
		/// </summary>
		[Browsable(false)]
		[Description("Error Limit (position-actualPosition) of position PID controller [m or rad]")]
		public TamRegister<float> PositionErrorLimit { get { return this[4] as TamRegister<float>; } }
		#endregion Register $R1144$

		#region Register $R1186$
		/// <summary>
		/// Limitation of integrator output (anti windup) of position PID controller [A]
		/// </summary>
		[Browsable(false)]
		[Description("Limitation of integrator output (anti windup) of position PID controller [A]")]
		public TamRegister<float> IntegratorOutputLimit { get { return this[5] as TamRegister<float>; } }
		#endregion Register $R1186$

		#region Register $R365$
		/// <summary>
		/// Delay-time position reference [s]
		/// </summary>
		[Browsable(false)]
		[Description("Delay-time position reference [s]")]
		public TamRegister<float> Tdelay { get { return this[6] as TamRegister<float>; } }
		#endregion Register $R365$

		#region Register $R504$
		/// <summary>
		/// Feed-forward-factor position [A/m]
		/// </summary>
		[Browsable(false)]
		[Description("Feed-forward-factor position [A/m]")]
		public TamRegister<float> Ffx { get { return this[7] as TamRegister<float>; } }
		#endregion Register $R504$

		#region Register $R505$
		/// <summary>
		/// Feed-forward-factor velocity [A*s/m]
		/// </summary>
		[Browsable(false)]
		[Description("Feed-forward-factor velocity [A*s/m]")]
		public TamRegister<float> Ffv { get { return this[8] as TamRegister<float>; } }
		#endregion Register $R505$

		#region Register $R506$
		/// <summary>
		/// Feed-forward-factor acceleration [A*s^2/m]
		/// </summary>
		[Browsable(false)]
		[Description("Feed-forward-factor acceleration [A*s^2/m]")]
		public TamRegister<float> Ffa { get { return this[9] as TamRegister<float>; } }
		#endregion Register $R506$

		#region Register $R1145$
		/// <summary>
		/// Feed-forward-offset on position [A/m]
		/// </summary>
		[Browsable(false)]
		[Description("Feed-forward-offset on position [A/m]")]
		public TamRegister<float> FfxOffset { get { return this[10] as TamRegister<float>; } }
		#endregion Register $R1145$

		#region Register $R1113$
		/// <summary>
		/// Filter A: Selected filter type
		/// </summary>
		[Browsable(false)]
		[Description("Filter A: Selected filter type")]
		public TamRegister<FilterType> FilterTypeA { get { return this[11] as TamRegister<FilterType>; } }
		#endregion Register $R1113$

		#region Register $R1114$
		/// <summary>
		/// Filter A: Edge frequency denominator [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Filter A: Edge frequency denominator [Hz]")]
		public TamRegister<float> EdgeFrequency1A { get { return this[12] as TamRegister<float>; } }
		#endregion Register $R1114$

		#region Register $R1115$
		/// <summary>
		/// Filter A: Damping factor denominator [1]
		/// </summary>
		[Browsable(false)]
		[Description("Filter A: Damping factor denominator [1]")]
		public TamRegister<float> DampingFactor1A { get { return this[13] as TamRegister<float>; } }
		#endregion Register $R1115$

		#region Register $R1116$
		/// <summary>
		/// Filter A: Edge frequency numerator [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Filter A: Edge frequency numerator [Hz]")]
		public TamRegister<float> EdgeFrequency2A { get { return this[14] as TamRegister<float>; } }
		#endregion Register $R1116$

		#region Register $R1117$
		/// <summary>
		/// Filter A: Damping factor numerator [1]
		/// </summary>
		[Browsable(false)]
		[Description("Filter A: Damping factor numerator [1]")]
		public TamRegister<float> DampingFactor2A { get { return this[15] as TamRegister<float>; } }
		#endregion Register $R1117$

		#region Register $R1118$
		/// <summary>
		/// Filter B: Selected filter type
		/// </summary>
		[Browsable(false)]
		[Description("Filter B: Selected filter type")]
		public TamRegister<FilterType> FilterTypeB { get { return this[16] as TamRegister<FilterType>; } }
		#endregion Register $R1118$

		#region Register $R1119$
		/// <summary>
		/// Filter B: Edge frequency denominator [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Filter B: Edge frequency denominator [Hz]")]
		public TamRegister<float> EdgeFrequency1B { get { return this[17] as TamRegister<float>; } }
		#endregion Register $R1119$

		#region Register $R1120$
		/// <summary>
		/// Filter B: Damping factor denominator [1]
		/// </summary>
		[Browsable(false)]
		[Description("Filter B: Damping factor denominator [1]")]
		public TamRegister<float> DampingFactor1B { get { return this[18] as TamRegister<float>; } }
		#endregion Register $R1120$

		#region Register $R1121$
		/// <summary>
		/// Filter B: Edge frequency numerator [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Filter B: Edge frequency numerator [Hz]")]
		public TamRegister<float> EdgeFrequency2B { get { return this[19] as TamRegister<float>; } }
		#endregion Register $R1121$

		#region Register $R1122$
		/// <summary>
		/// Filter B: Damping factor numerator [1]
		/// </summary>
		[Browsable(false)]
		[Description("Filter B: Damping factor numerator [1]")]
		public TamRegister<float> DampingFactor2B { get { return this[20] as TamRegister<float>; } }
		#endregion Register $R1122$

		#region Register $R1123$
		/// <summary>
		/// Filter C: Selected filter type
		/// </summary>
		[Browsable(false)]
		[Description("Filter C: Selected filter type")]
		public TamRegister<FilterType> FilterTypeC { get { return this[21] as TamRegister<FilterType>; } }
		#endregion Register $R1123$

		#region Register $R1124$
		/// <summary>
		/// Filter C: Edge frequency denominator [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Filter C: Edge frequency denominator [Hz]")]
		public TamRegister<float> EdgeFrequency1C { get { return this[22] as TamRegister<float>; } }
		#endregion Register $R1124$

		#region Register $R1125$
		/// <summary>
		/// Filter C: Damping factor denominator [1]
		/// </summary>
		[Browsable(false)]
		[Description("Filter C: Damping factor denominator [1]")]
		public TamRegister<float> DampingFactor1C { get { return this[23] as TamRegister<float>; } }
		#endregion Register $R1125$

		#region Register $R1126$
		/// <summary>
		/// Filter C: Edge frequency numerator [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Filter C: Edge frequency numerator [Hz]")]
		public TamRegister<float> EdgeFrequency2C { get { return this[24] as TamRegister<float>; } }
		#endregion Register $R1126$

		#region Register $R1127$
		/// <summary>
		/// Filter C: Damping factor numerator [1]
		/// </summary>
		[Browsable(false)]
		[Description("Filter C: Damping factor numerator [1]")]
		public TamRegister<float> DampingFactor2C { get { return this[25] as TamRegister<float>; } }
		#endregion Register $R1127$

		#region Register $R1146$
		/// <summary>
		/// Limitation of the position controller output [A]
		/// </summary>
		[Browsable(false)]
		[Description("Limitation of the position controller output [A]")]
		public TamRegister<float> OutputLimit { get { return this[26] as TamRegister<float>; } }
		#endregion Register $R1146$

		/// <summary>
		/// Gets the offset of the single shadow instance of this
		/// register composite or <see cref="Offset"/> if <see
		/// cref="IsCommittable"/> is <cref langword="false"/>, i.e.,
		/// this is a shadow register composite.
		/// </summary>
		/// <remarks>
		/// A shadow register composite lies in the hardware reserved
		/// data path and permits read-write access without updating
		/// the data path.
		/// </remarks>
		/// <value>The offset in PREG words.</value>
		/// <seealso cref="IsCommittable"/>
		public override uint ShadowOffset {
			get {
				var shadowComponent = (IRegisterComponent)shadow;
				return shadowComponent.Offset;
			}
		}
		/// <summary>
		/// Gets a value indicating whether this register composite can put into effect
		/// by activating the shadow register composite. This is the case when this
		/// composite is <underline>not</underline> a shadow composite.
		/// </summary>
		/// <value>
		/// <see langword="false" /> if this composite is a read-only view; otherwise, <see
		/// langword="true" />.
		/// </value>
		public override bool IsCommittable { get { return this != shadow; } }

	}
}
