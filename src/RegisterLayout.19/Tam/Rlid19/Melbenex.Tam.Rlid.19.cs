namespace Melbenex.Tam.Rlid19
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class EncoderParameters : Melbenex.Tam.Registers.RegisterComposite
	{
		
		// Backing field for shadow
		private EncoderParameters shadow;
		
		private EncoderParameters(Melbenex.Tam.Registers.RegisterComposite parent, EncoderParameters shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
		        : 
		        base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = (shadow != null);
			this.shadow = (needsShadow ? shadow : this);
			Melbenex.Tam.Registers.TamRegister<EncoderType> new_Type = base.AddTamRegister<EncoderType>((needsShadow ? shadow.Type : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "Type", "-", "Connected encoder type", new Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.EncoderType"));
			Melbenex.Tam.Registers.TamRegister<bool> new_InvertDirection = base.AddTamRegister<bool>((needsShadow ? shadow.InvertDirection : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "InvertDirection", "-", "Switch for encoder direction inversion. Positive application movement must rise actual position feedback", new Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.EncoderInvertDirection"));
			Melbenex.Tam.Registers.TamRegister<double> new_Pitch = base.AddTamRegister<double>((needsShadow ? shadow.Pitch : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "Pitch", "[L]/inc", "Pitch of the position measurement encoder", new Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.EncoderPitch"), new Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
			Melbenex.Tam.Registers.TamArray<int> new_DataFormat = base.AddTamArray<int>((needsShadow ? shadow.DataFormat : null), needsShadow, 4, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "DataFormat", "-", "The dataFormat of digital encoders. Empty string is automatic mode");
			if ((new_DataFormat != null))
			{
				new_DataFormat.Converter = new Melbenex.Tam.Registers.Utf8StringRegisterValueConverter(new_DataFormat);
				new_DataFormat.ElementConverterFactory = (Melbenex.Tam.Registers.ITamReadonlyRegister<int> element) => 
				{
					return new Melbenex.Tam.Registers.HexRegisterValueConverter(element);
				};
			}
			Melbenex.Tam.Registers.TamRegister<float> new_VelocityFilterT1 = base.AddTamRegister<float>((needsShadow ? shadow.VelocityFilterT1 : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "VelocityFilterT1", "s", "The velocity filter cut off time (tau)");
			Melbenex.Tam.Registers.TamRegister<float> new_BacklashDistance = base.AddTamRegister<float>((needsShadow ? shadow.BacklashDistance : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "BacklashDistance", "[L]", "The backlash compensation distance");
			Melbenex.Tam.Registers.TamRegister<float> new_BacklashDuration = base.AddTamRegister<float>((needsShadow ? shadow.BacklashDuration : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "BacklashDuration", "s", "The backlash compensation time");
			Melbenex.Tam.Registers.TamRegister<bool> new_Pad1 = base.AddTamRegister<bool>((needsShadow ? shadow.Pad1 : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.None), System.ComponentModel.EditorBrowsableState.Always, "Pad1", "-", "Set true, if position latch should be taken on falling edge of trigger");
		}
		
		internal static EncoderParameters CreateEncoderParameters(Melbenex.Tam.Registers.RegisterComposite parent, EncoderParameters shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
		{
			if (((shadow == null) 
						&& needsShadow))
			{
				shadow = new EncoderParameters(parent, null, offset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset = (offset + shadow.SingleSize);
			}
			return new EncoderParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		#region Public Properties
		
		/// <summary>
		/// Connected encoder type
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Connected encoder type")]
		public Melbenex.Tam.Registers.TamRegister<EncoderType> Type
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("Type", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<EncoderType>);
			}
		}
		
		/// <summary>
		/// Switch for encoder direction inversion. Positive application movement must rise actual position feedback
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Switch for encoder direction inversion. Positive application movement must rise actual position feedback")]
		public Melbenex.Tam.Registers.TamRegister<bool> InvertDirection
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("InvertDirection", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<bool>);
			}
		}
		
		/// <summary>
		/// Pitch of the position measurement encoder
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Pitch of the position measurement encoder [[L]/inc]")]
		public Melbenex.Tam.Registers.TamRegister<double> Pitch
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("Pitch", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<double>);
			}
		}
		
		/// <summary>
		/// The dataFormat of digital encoders. Empty string is automatic mode
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The dataFormat of digital encoders. Empty string is automatic mode")]
		public Melbenex.Tam.Registers.TamArray<int> DataFormat
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("DataFormat", out value);
				return (value as Melbenex.Tam.Registers.TamArray<int>);
			}
		}
		
		/// <summary>
		/// The velocity filter cut off time (tau)
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The velocity filter cut off time (tau) [s]")]
		public Melbenex.Tam.Registers.TamRegister<float> VelocityFilterT1
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("VelocityFilterT1", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<float>);
			}
		}
		
		/// <summary>
		/// The backlash compensation distance
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The backlash compensation distance [[L]]")]
		public Melbenex.Tam.Registers.TamRegister<float> BacklashDistance
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("BacklashDistance", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<float>);
			}
		}
		
		/// <summary>
		/// The backlash compensation time
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("The backlash compensation time [s]")]
		public Melbenex.Tam.Registers.TamRegister<float> BacklashDuration
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("BacklashDuration", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<float>);
			}
		}
		
		#endregion Public Properties
		
		#region Private Properties
		
		/// <summary>
		/// Set true, if position latch should be taken on falling edge of trigger
		/// </summary>
		private Melbenex.Tam.Registers.TamRegister<bool> Pad1
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("Pad1", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<bool>);
			}
		}
		
		#endregion Private Properties
		
		#region Protected Properties
		
		/// <summary>
		/// Accesses the shadow register. If the properties offset or length are
		/// different for the returned node compared to this node, the shadow
		/// register needs to be taken into account if add-on components are applied.
		/// </summary>
		public override uint ShadowOffset
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent result = this.shadow;
				return result.Offset;
			}
		}
		
		/// <summary>
		/// Returns whether this  is a committable node.
		/// </summary>
		public override bool IsCommittable
		{
			get
			{
				return (this != this.shadow);
			}
		}
		
		#endregion Protected Properties
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class PositionControllerBranchParameter : Melbenex.Tam.Registers.RegisterComposite
	{
		
		// Backing field for shadow
		private PositionControllerBranchParameter shadow;
		
		private PositionControllerBranchParameter(Melbenex.Tam.Registers.RegisterComposite parent, PositionControllerBranchParameter shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
		        : 
		        base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			bool needsShadow = (shadow != null);
			this.shadow = (needsShadow ? shadow : this);
			Melbenex.Tam.Registers.TamRegister<float> new_Kp = base.AddTamRegister<float>((needsShadow ? shadow.Kp : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "Kp", "A/[L]", "Proportional gain of PID position controller", new Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PositionControllerKr"), new Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Inverse"));
			Melbenex.Tam.Registers.TamRegister<float> new_Ki = base.AddTamRegister<float>((needsShadow ? shadow.Ki : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "Ki", "A/[L]/s", "Integral gain of PID position controller", new Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PositionControllerKi"), new Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Inverse"));
			Melbenex.Tam.Registers.TamRegister<float> new_Kd = base.AddTamRegister<float>((needsShadow ? shadow.Kd : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "Kd", "A*s/[L]", "Differential gain of PID position controller", new Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PositionControllerKd"), new Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Inverse"));
			Melbenex.Tam.Registers.TamRegister<float> new_T1 = base.AddTamRegister<float>((needsShadow ? shadow.T1 : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "T1", "s", "Differentiator filter time constant (lag) of position PID controller");
			Melbenex.Tam.Registers.TamRegister<float> new_PositionErrorLimit = base.AddTamRegister<float>((needsShadow ? shadow.PositionErrorLimit : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "PositionErrorLimit", "[L]", "Error Limit (desiredPosition-position) of position PID controller", new Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.PositionControllerErrorLimit"), new Melbenex.Tam.Registers.RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
			Melbenex.Tam.Registers.TamRegister<float> new_IntegratorOutputLimit = base.AddTamRegister<float>((needsShadow ? shadow.IntegratorOutputLimit : null), needsShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "IntegratorOutputLimit", "A", "Limitation of integrator output (anti windup) of position PID controller");
			BiquadFilterArray new_Filters = BiquadFilterArray.CreateBiquadFilterArray(this, (needsShadow ? shadow.Filters : null), needsShadow, this.ComponentOffset, 5, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, "Filters", "-", "Array of biquad filters in the position controller path", new Melbenex.Tam.Registers.RegisterTagAttribute("AxisParameters.BiquadFilter", default(string), Melbenex.Tam.Registers.RegisterTagInheritance.Inherit));
			base.AddComponent(new_Filters);
		}
		
		internal static PositionControllerBranchParameter CreatePositionControllerBranchParameter(Melbenex.Tam.Registers.RegisterComposite parent, PositionControllerBranchParameter shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
		{
			if (((shadow == null) 
						&& needsShadow))
			{
				shadow = new PositionControllerBranchParameter(parent, null, offset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset = (offset + shadow.SingleSize);
			}
			return new PositionControllerBranchParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		#region Public Properties
		
		/// <summary>
		/// Proportional gain of PID position controller
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Proportional gain of PID position controller [A/[L]]")]
		public Melbenex.Tam.Registers.TamRegister<float> Kp
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("Kp", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<float>);
			}
		}
		
		/// <summary>
		/// Integral gain of PID position controller
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Integral gain of PID position controller [A/[L]/s]")]
		public Melbenex.Tam.Registers.TamRegister<float> Ki
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("Ki", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<float>);
			}
		}
		
		/// <summary>
		/// Differential gain of PID position controller
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Differential gain of PID position controller [A*s/[L]]")]
		public Melbenex.Tam.Registers.TamRegister<float> Kd
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("Kd", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<float>);
			}
		}
		
		/// <summary>
		/// Differentiator filter time constant (lag) of position PID controller
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Differentiator filter time constant (lag) of position PID controller [s]")]
		public Melbenex.Tam.Registers.TamRegister<float> T1
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("T1", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<float>);
			}
		}
		
		/// <summary>
		/// Error Limit (desiredPosition-position) of position PID controller
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Error Limit (desiredPosition-position) of position PID controller [[L]]")]
		public Melbenex.Tam.Registers.TamRegister<float> PositionErrorLimit
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("PositionErrorLimit", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<float>);
			}
		}
		
		/// <summary>
		/// Limitation of integrator output (anti windup) of position PID controller
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Limitation of integrator output (anti windup) of position PID controller [A]")]
		public Melbenex.Tam.Registers.TamRegister<float> IntegratorOutputLimit
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("IntegratorOutputLimit", out value);
				return (value as Melbenex.Tam.Registers.TamRegister<float>);
			}
		}
		
		/// <summary>
		/// Array of biquad filters in the position controller path
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Array of biquad filters in the position controller path")]
		public BiquadFilterArray Filters
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent value;
				this.TryGetNode("Filters", out value);
				return (value as BiquadFilterArray);
			}
		}
		
		#endregion Public Properties
		
		#region Protected Properties
		
		/// <summary>
		/// Accesses the shadow register. If the properties offset or length are
		/// different for the returned node compared to this node, the shadow
		/// register needs to be taken into account if add-on components are applied.
		/// </summary>
		public override uint ShadowOffset
		{
			get
			{
				Melbenex.Tam.Registers.IRegisterComponent result = this.shadow;
				return result.Offset;
			}
		}
		
		/// <summary>
		/// Returns whether this  is a committable node.
		/// </summary>
		public override bool IsCommittable
		{
			get
			{
				return (this != this.shadow);
			}
		}
		
		#endregion Protected Properties
	}
}
