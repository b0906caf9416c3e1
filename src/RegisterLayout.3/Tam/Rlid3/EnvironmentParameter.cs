namespace Melbenex.Tam.Rlid3 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Environment Parameter of the Register Layout Id3.
	/// </summary>
	/// <remarks>
	/// This is the register group '
	/// EnvironmentParameter'.<br/>
	/// </remarks>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class EnvironmentParameter : RegisterComposite {
		/// <summary>
		/// Constructs a EnvironmentParameter.
		/// </summary>
		private EnvironmentParameter(RegisterComposite parent, EnvironmentParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = !ReferenceEquals(shadow, null);
			this.shadow = hasShadow ? shadow : this;

			// _mappings: All register components that have a 1:1 relation to a TAM register. (Not derived or combined registers).
			var commutationPhasingMethod = this.AddTamRegister<CommutationPhasingMethod>(hasShadow ? shadow.CommutationPhasingMethod : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CommutationPhasingMethod", "-", @"Selected commutation phasing method"
			);
			var enablingMethod = this.AddTamRegister<EnablingMethod>(hasShadow ? shadow.EnablingMethod : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EnablingMethod", "-", @"Selected enabling method"
			);
			var motorBrakeReleaseAction = this.AddTamRegister<MotorBrakeReleaseAction>(hasShadow ? shadow.MotorBrakeReleaseAction : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "MotorBrakeReleaseAction", "-", @"Action needed for the release of the motor brake during axis enabling"
			);
			var motorNumberOfPolePairs = this.AddTamRegister<int>(hasShadow ? shadow.MotorNumberOfPolePairs : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "MotorNumberOfPolePairs", @"1", @"Number of pole pairs of the motor"
			);
			var motorInvertDirection = this.AddTamRegister<bool>(hasShadow ? shadow.MotorInvertDirection : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "MotorInvertDirection", "-", @"Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle",
				new RegisterTagAttribute("Motor", "InvertDirection")
			);
			var encoderType = this.AddTamRegister<EncoderType>(hasShadow ? shadow.EncoderType : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderType", "-", @"Connected encoder type",
				new RegisterTagAttribute("AxisParameters.EncoderType")
			);
			var encoderPitch = this.AddTamRegister<float>(hasShadow ? shadow.EncoderPitch : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderPitch", "m/inc or rad/inc", @"Pitch of the position measurement encoder",
				new RegisterTagAttribute("AxisParameters.EncoderPitch")
			);
			var encoderCountsPerRevolution = this.AddTamRegister<int>(hasShadow ? shadow.EncoderCountsPerRevolution : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderCountsPerRevolution", @"1", @"Number of encoder counts per mechanical revolution",
				new RegisterTagAttribute("AxisParameters.EncoderLines")
			);
			var encoderInvertDirection = this.AddTamRegister<bool>(hasShadow ? shadow.EncoderInvertDirection : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderInvertDirection", "-", @"Switch for encoder direction inversion. Positive application movement must rise actual position feedback",
				new RegisterTagAttribute("AxisParameters.EncoderInvertDirection")
			);
			var nominalCurrent = this.AddTamRegister<float>(hasShadow ? shadow.NominalCurrent : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "NominalCurrent", "A", @"Nominal motor current",
				new RegisterTagAttribute("AxisParameters.EnvironmentNominalCurrent")
			);
			var i2TLimitTime = this.AddTamRegister<float>(hasShadow ? shadow.I2tLimitTime : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "I2tLimitTime", "s", @"Error Limit Time for the i2t supervision"
			);
			var referencePosition = this.AddTamRegister<float>(hasShadow ? shadow.ReferencePosition : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ReferencePosition", "m or rad", @"Absolute position of reference mark to set during homing",
				new RegisterTagAttribute("AxisParameters.Homing", "ReferencePosition")
			);
			var doIndexLatchHoming = this.AddTamRegister<bool>(hasShadow ? shadow.DoIndexLatchHoming : null, hasShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DoIndexLatchHoming", "-", @"This switch controls the usage if index latching mechanism during homing"
			);
		}

		internal static EnvironmentParameter CreateEnvironmentParameter(RegisterComposite parent, EnvironmentParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new EnvironmentParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EnvironmentParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Selected commutation phasing method.
		/// </summary>
		[Browsable(false)]
		[Description("Selected commutation phasing method")]
		public TamRegister<CommutationPhasingMethod> CommutationPhasingMethod {
			get { return this[0] as TamRegister<CommutationPhasingMethod>; }
		}

		/// <summary>
		/// Selected enabling method.
		/// </summary>
		[Browsable(false)]
		[Description("Selected enabling method")]
		public TamRegister<EnablingMethod> EnablingMethod {
			get { return this[1] as TamRegister<EnablingMethod>; }
		}

		/// <summary>
		/// Action needed for the release of the motor brake during axis enabling.
		/// </summary>
		[Browsable(false)]
		[Description("Action needed for the release of the motor brake during axis enabling")]
		public TamRegister<MotorBrakeReleaseAction> MotorBrakeReleaseAction {
			get { return this[2] as TamRegister<MotorBrakeReleaseAction>; }
		}

		/// <summary>
		/// Number of pole pairs of the motor [1]
		/// </summary>
		[Browsable(false)]
		[Description("Number of pole pairs of the motor [1]")]
		public TamRegister<int> MotorNumberOfPolePairs {
			get { return this[3] as TamRegister<int>; }
		}

		/// <summary>
		/// Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle
		/// </summary>
		[Browsable(false)]
		[Description("Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle")]
		public TamRegister<bool> MotorInvertDirection {
			get { return this[4] as TamRegister<bool>; }
		}

		/// <summary>
		/// Connected encoder type.
		/// </summary>
		[Browsable(false)]
		[Description("Connected encoder type")]
		public TamRegister<EncoderType> EncoderType {
			get { return this[5] as TamRegister<EncoderType>; }
		}

		/// <summary>
		/// Pitch of the position measurement encoder [m/inc or rad/inc]
		/// </summary>
		[Browsable(false)]
		[Description("Pitch of the position measurement encoder [m/inc or rad/inc]")]
		public TamRegister<float> EncoderPitch {
			get { return this[6] as TamRegister<float>; }
		}

		/// <summary>
		/// Number of encoder counts per mechanical revolution [1]
		/// </summary>
		[Browsable(false)]
		[Description("Number of encoder counts per mechanical revolution [1]")]
		public TamRegister<int> EncoderCountsPerRevolution {
			get { return this[7] as TamRegister<int>; }
		}

		/// <summary>
		/// Switch for encoder direction inversion. Positive application movement must rise actual position feedback
		/// </summary>
		[Browsable(false)]
		[Description("Switch for encoder direction inversion. Positive application movement must rise actual position feedback")]
		public TamRegister<bool> EncoderInvertDirection {
			get { return this[8] as TamRegister<bool>; }
		}

		/// <summary>
		/// Nominal motor current [A]
		/// </summary>
		[Browsable(false)]
		[Description("Nominal motor current [A]")]
		public TamRegister<float> NominalCurrent {
			get { return this[9] as TamRegister<float>; }
		}

		/// <summary>
		/// Error Limit Time for the i2t supervision [s]
		/// </summary>
		[Browsable(false)]
		[Description("Error Limit Time for the i2t supervision [s]")]
		public TamRegister<float> I2tLimitTime {
			get { return this[10] as TamRegister<float>; }
		}

		/// <summary>
		/// Absolute position of reference mark to set during homing [m or rad]
		/// </summary>
		[Browsable(false)]
		[Description("Absolute position of reference mark to set during homing [m or rad]")]
		public TamRegister<float> ReferencePosition {
			get { return this[11] as TamRegister<float>; }
		}

		/// <summary>
		/// This switch controls the usage if index latching mechanism during homing
		/// </summary>
		[Browsable(false)]
		[Description("This switch controls the usage if index latching mechanism during homing")]
		public TamRegister<bool> DoIndexLatchHoming {
			get { return this[12] as TamRegister<bool>; }
		}

		private EnvironmentParameter shadow;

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
