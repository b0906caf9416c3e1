namespace Melbenex.Tam.Rlid6 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>EnvironmentParameter</c> in register layout 6, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class EnvironmentParameter : RegisterComposite {
		private EnvironmentParameter shadow;

		private EnvironmentParameter(RegisterComposite parent, EnvironmentParameter shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _commutationPhasingMethod = AddTamRegister<Melbenex.Tam.Registers.CommutationPhasingMethod>(needsShadow ? shadow.CommutationPhasingMethod : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CommutationPhasingMethod", "-", @"Selected commutation phasing method");
			var _enablingMethod = AddTamRegister<Melbenex.Tam.Registers.EnablingMethod>(needsShadow ? shadow.EnablingMethod : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EnablingMethod", "-", @"Selected enabling method");
			var _motorBrakeReleaseAction = AddTamRegister<Melbenex.Tam.Registers.MotorBrakeReleaseAction>(needsShadow ? shadow.MotorBrakeReleaseAction : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "MotorBrakeReleaseAction", "-", @"Action needed for the release of the motor brake during axis enabling");
			var _motorNumberOfPolePairs = AddTamRegister<int>(needsShadow ? shadow.MotorNumberOfPolePairs : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "MotorNumberOfPolePairs", @"1", @"Number of pole pairs of the motor");
			var _motorInvertDirection = AddTamRegister<bool>(needsShadow ? shadow.MotorInvertDirection : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "MotorInvertDirection", "-", @"Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle", new RegisterTagAttribute("Motor", "InvertDirection"));
			var _encoderType = AddTamRegister<EncoderType>(needsShadow ? shadow.EncoderType : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderType", "-", @"Connected encoder type", new RegisterTagAttribute("AxisParameters.EncoderType"));
			var _encoderPitch = AddTamRegister<float>(needsShadow ? shadow.EncoderPitch : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderPitch", "m/inc or rad/inc", @"Pitch of the position measurement encoder", new RegisterTagAttribute("AxisParameters.EncoderPitch"));
			var _encoderCountsPerRevolution = AddTamRegister<int>(needsShadow ? shadow.EncoderCountsPerRevolution : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderCountsPerRevolution", @"1", @"Number of encoder counts per mechanical revolution", new RegisterTagAttribute("AxisParameters.EncoderLines"));
			var _encoderInvertDirection = AddTamRegister<bool>(needsShadow ? shadow.EncoderInvertDirection : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EncoderInvertDirection", "-", @"Switch for encoder direction inversion. Positive application movement must rise actual position feedback", new RegisterTagAttribute("AxisParameters.EncoderInvertDirection"));
			var _motorPeakCurrent = AddTamRegister<float>(needsShadow ? shadow.MotorPeakCurrent : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "MotorPeakCurrent", "A", "Motor peak current", new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EnvironmentMotorPeakCurrent", null)});
			var _motorNominalCurrent = AddTamRegister<float>(needsShadow ? shadow.MotorNominalCurrent : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "MotorNominalCurrent", "A", "Motor nominal current", new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EnvironmentNominalCurrent", null)});
			var _motorI2tTimeConstant = AddTamRegister<float>(needsShadow ? shadow.MotorI2tTimeConstant : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "MotorI2tTimeConstant", "s", "Motor I2T supervision time constant ");
			var _referencePosition = AddTamRegister<float>(needsShadow ? shadow.ReferencePosition : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ReferencePosition", "m or rad", @"Absolute position of reference mark to set during homing", new RegisterTagAttribute("AxisParameters.Homing", "ReferencePosition"));
			var _doIndexLatchHoming = AddTamRegister<bool>(needsShadow ? shadow.DoIndexLatchHoming : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DoIndexLatchHoming", "-", @"This switch controls the usage if index latching mechanism during homing");
		}

		internal static EnvironmentParameter CreateEnvironmentParameter(RegisterComposite parent, EnvironmentParameter shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EnvironmentParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EnvironmentParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The CommutationPhasingMethod register.</summary>
		[Browsable(false)]
		public TamRegister<Melbenex.Tam.Registers.CommutationPhasingMethod> CommutationPhasingMethod {
			get {
				IRegisterComponent node;
				TryGetNode("CommutationPhasingMethod", out node);
				return node as TamRegister<Melbenex.Tam.Registers.CommutationPhasingMethod>;
			}
		}

		/// <summary>The EnablingMethod register.</summary>
		[Browsable(false)]
		public TamRegister<Melbenex.Tam.Registers.EnablingMethod> EnablingMethod {
			get {
				IRegisterComponent node;
				TryGetNode("EnablingMethod", out node);
				return node as TamRegister<Melbenex.Tam.Registers.EnablingMethod>;
			}
		}

		/// <summary>The MotorBrakeReleaseAction register.</summary>
		[Browsable(false)]
		public TamRegister<Melbenex.Tam.Registers.MotorBrakeReleaseAction> MotorBrakeReleaseAction {
			get {
				IRegisterComponent node;
				TryGetNode("MotorBrakeReleaseAction", out node);
				return node as TamRegister<Melbenex.Tam.Registers.MotorBrakeReleaseAction>;
			}
		}

		/// <summary>The MotorNumberOfPolePairs register.</summary>
		[Browsable(false)]
		public TamRegister<int> MotorNumberOfPolePairs {
			get {
				IRegisterComponent node;
				TryGetNode("MotorNumberOfPolePairs", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The MotorInvertDirection register.</summary>
		[Browsable(false)]
		public TamRegister<bool> MotorInvertDirection {
			get {
				IRegisterComponent node;
				TryGetNode("MotorInvertDirection", out node);
				return node as TamRegister<bool>;
			}
		}

		/// <summary>The EncoderType register.</summary>
		[Browsable(false)]
		public TamRegister<EncoderType> EncoderType {
			get {
				IRegisterComponent node;
				TryGetNode("EncoderType", out node);
				return node as TamRegister<EncoderType>;
			}
		}

		/// <summary>The EncoderPitch register.</summary>
		[Browsable(false)]
		public TamRegister<float> EncoderPitch {
			get {
				IRegisterComponent node;
				TryGetNode("EncoderPitch", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The EncoderCountsPerRevolution register.</summary>
		[Browsable(false)]
		public TamRegister<int> EncoderCountsPerRevolution {
			get {
				IRegisterComponent node;
				TryGetNode("EncoderCountsPerRevolution", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The EncoderInvertDirection register.</summary>
		[Browsable(false)]
		public TamRegister<bool> EncoderInvertDirection {
			get {
				IRegisterComponent node;
				TryGetNode("EncoderInvertDirection", out node);
				return node as TamRegister<bool>;
			}
		}

		/// <summary>The MotorPeakCurrent register.</summary>
		[Browsable(false)]
		public TamRegister<float> MotorPeakCurrent {
			get {
				IRegisterComponent node;
				TryGetNode("MotorPeakCurrent", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The MotorNominalCurrent register.</summary>
		[Browsable(false)]
		public TamRegister<float> MotorNominalCurrent {
			get {
				IRegisterComponent node;
				TryGetNode("MotorNominalCurrent", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The MotorI2tTimeConstant register.</summary>
		[Browsable(false)]
		public TamRegister<float> MotorI2tTimeConstant {
			get {
				IRegisterComponent node;
				TryGetNode("MotorI2tTimeConstant", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The ReferencePosition register.</summary>
		[Browsable(false)]
		public TamRegister<float> ReferencePosition {
			get {
				IRegisterComponent node;
				TryGetNode("ReferencePosition", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The DoIndexLatchHoming register.</summary>
		[Browsable(false)]
		public TamRegister<bool> DoIndexLatchHoming {
			get {
				IRegisterComponent node;
				TryGetNode("DoIndexLatchHoming", out node);
				return node as TamRegister<bool>;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
