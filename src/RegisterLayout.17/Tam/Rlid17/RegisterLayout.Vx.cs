using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Rlid17;

namespace Melbenex.Tam.Rlid17 {
	/// <summary />
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class EnvironmentParameter: RegisterComposite {
		private Melbenex.Tam.Rlid17.EnvironmentParameter shadow;
		
		private EnvironmentParameter(
			RegisterComposite parent,
			Melbenex.Tam.Rlid17.EnvironmentParameter shadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags): base(
				parent,
				offset,
				access, browsableState,
				name,
				unit,
				description,
				tags) {
			
			var hasShadow = !ReferenceEquals(shadow, null);
			this.shadow = hasShadow? shadow: this;
			
			#region Auto generated code
			
			if (hasShadow) {
				this.AddTamRegister(shadow.MotorBaseConfiguration,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorBaseConfiguration",
					"-",
					"Connected motor type",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<global::Melbenex.Tam.Rlid17.MotorBaseConfiguration>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorBaseConfiguration",
					"-",
					"Connected motor type",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.CommutationPhasingMethod,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"CommutationPhasingMethod",
					"-",
					"Selected commutation phasing method",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<global::Melbenex.Tam.Registers.CommutationPhasingMethod>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"CommutationPhasingMethod",
					"-",
					"Selected commutation phasing method",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.EnablingMethod,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EnablingMethod",
					"-",
					"Selected enabling method",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<global::Melbenex.Tam.Registers.EnablingMethod>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EnablingMethod",
					"-",
					"Selected enabling method",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.MotorBrakeReleaseAction,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorBrakeReleaseAction",
					"-",
					"Action needed for the release of the motor brake during axis enabling",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<global::Melbenex.Tam.Registers.MotorBrakeReleaseAction>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorBrakeReleaseAction",
					"-",
					"Action needed for the release of the motor brake during axis enabling",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.MotorNumberOfPolePairs,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorNumberOfPolePairs",
					"1",
					"Number of pole pairs of the motor",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<System.Int32>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorNumberOfPolePairs",
					"1",
					"Number of pole pairs of the motor",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.MotorInvertDirection,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorInvertDirection",
					"-",
					"Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("Motor", "InvertDirection")});
			} else {
				this.AddTamRegister<System.Boolean>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorInvertDirection",
					"-",
					"Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("Motor", "InvertDirection")});
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.EncoderType,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EncoderType",
					"-",
					"Connected encoder type",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EncoderType", null)});
			} else {
				this.AddTamRegister<global::Melbenex.Tam.Rlid17.EncoderType>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EncoderType",
					"-",
					"Connected encoder type",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EncoderType", null)});
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.EncoderCountsPerRevolution,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EncoderCountsPerRevolution",
					"1",
					"Number of encoder counts per mechanical revolution",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EncoderLines", null)});
			} else {
				this.AddTamRegister<System.Int32>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EncoderCountsPerRevolution",
					"1",
					"Number of encoder counts per mechanical revolution",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EncoderLines", null)});
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.EncoderPitch,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EncoderPitch",
					"m/inc or rad/inc",
					"Pitch of the position measurement encoder",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EncoderPitch", null)});
			} else {
				this.AddTamRegister<System.Double>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EncoderPitch",
					"m/inc or rad/inc",
					"Pitch of the position measurement encoder",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EncoderPitch", null)});
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.EncoderInvertDirection,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EncoderInvertDirection",
					"-",
					"Switch for encoder direction inversion. Positive application movement must rise actual position feedback",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EncoderInvertDirection", null)});
			} else {
				this.AddTamRegister<System.Boolean>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EncoderInvertDirection",
					"-",
					"Switch for encoder direction inversion. Positive application movement must rise actual position feedback",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EncoderInvertDirection", null)});
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.MotorPeakCurrent,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorPeakCurrent",
					"A",
					"Motor peak current",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EnvironmentMotorPeakCurrent", null)});
			} else {
				this.AddTamRegister<System.Single>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorPeakCurrent",
					"A",
					"Motor peak current",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EnvironmentMotorPeakCurrent", null)});
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.MotorNominalCurrent,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorNominalCurrent",
					"A",
					"Motor nominal current",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EnvironmentNominalCurrent", null)});
			} else {
				this.AddTamRegister<System.Single>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorNominalCurrent",
					"A",
					"Motor nominal current",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.EnvironmentNominalCurrent", null)});
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.MotorI2tTimeConstant,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorI2tTimeConstant",
					"s",
					"Motor I2T supervision time constant ",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<System.Single>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"MotorI2tTimeConstant",
					"s",
					"Motor I2T supervision time constant ",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.ReferencePosition,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"ReferencePosition",
					"m or rad",
					"Absolute position of reference mark to set during homing",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.Homing", "ReferencePosition")});
			} else {
				this.AddTamRegister<System.Double>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"ReferencePosition",
					"m or rad",
					"Absolute position of reference mark to set during homing",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.Homing", "ReferencePosition")});
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.MotorTemperatureSensorType,
					hasShadow, access & RegisterAccess.None,
					EditorBrowsableState.Always,
					"MotorTemperatureSensorType",
					"-",
					"Motor temperature sensor type selection ",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<global::Melbenex.Tam.Rlid17.MotorTemperatureSensorType>(null,
					hasShadow, access & RegisterAccess.None,
					EditorBrowsableState.Always,
					"MotorTemperatureSensorType",
					"-",
					"Motor temperature sensor type selection ",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.ModulationMethod,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"ModulationMethod",
					"-",
					"Modulation method for SpaceVectorModulation and PulseWidthModulation",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<global::Melbenex.Tam.Registers.VectorModulationType>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"ModulationMethod",
					"-",
					"Modulation method for SpaceVectorModulation and PulseWidthModulation",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.EconomicModulation,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EconomicModulation",
					"-",
					"Needs less switching cycles if economic modulation is activated",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<System.Boolean>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"EconomicModulation",
					"-",
					"Needs less switching cycles if economic modulation is activated",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.Pad,
					hasShadow, access & RegisterAccess.None,
					EditorBrowsableState.Always,
					"Pad",
					"-",
					"Make the enclosing struct divisable by 8",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<System.Int32>(null,
					hasShadow, access & RegisterAccess.None,
					EditorBrowsableState.Always,
					"Pad",
					"-",
					"Make the enclosing struct divisable by 8",
					new RegisterTagAttribute[0]);
			}
			{
				var arrayRegister = this.AddTamArray(
					hasShadow? shadow.AxisName: null,
					hasShadow, 4, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"AxisName",
					"-",
					"The name of this axis",
					new RegisterTagAttribute[0]);
				if (arrayRegister != null) {	
					arrayRegister.Converter = new StringRegisterValueConverter(arrayRegister);
					arrayRegister.ElementConverterFactory =
						element => new HexRegisterValueConverter(element);
				}
			}
			if (hasShadow) {
				this.AddTamReadonlyRegister(shadow.DrivePeakCurrentLimit,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"DrivePeakCurrentLimit",
					"A",
					"Drive peak current limit (Is_Vector)",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamReadonlyRegister<System.Single>(null,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"DrivePeakCurrentLimit",
					"A",
					"Drive peak current limit (Is_Vector)",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamReadonlyRegister(shadow.DriveContinuousCurrentLimit,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"DriveContinuousCurrentLimit",
					"A",
					"Drive continuous current limit (Is_Vector)",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamReadonlyRegister<System.Single>(null,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"DriveContinuousCurrentLimit",
					"A",
					"Drive continuous current limit (Is_Vector)",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamReadonlyRegister(shadow.MaxPeakCurrentSquare,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"MaxPeakCurrentSquare",
					"A^2",
					"Resulting squared peak current limit",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamReadonlyRegister<System.Single>(null,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"MaxPeakCurrentSquare",
					"A^2",
					"Resulting squared peak current limit",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamReadonlyRegister(shadow.MaxContinuousCurrentSquare,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"MaxContinuousCurrentSquare",
					"A^2",
					"Resulting squared continuous current limit",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamReadonlyRegister<System.Single>(null,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"MaxContinuousCurrentSquare",
					"A^2",
					"Resulting squared continuous current limit",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamReadonlyRegister(shadow.DriveI2tTimeConstant,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"DriveI2tTimeConstant",
					"s",
					"Drive I2t supervision time constant",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamReadonlyRegister<System.Single>(null,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"DriveI2tTimeConstant",
					"s",
					"Drive I2t supervision time constant",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamRegister(shadow.DoIndexLatchHoming,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"DoIndexLatchHoming",
					"-",
					"This switch controls the usage if index latching mechanism during homing",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamRegister<System.Boolean>(null,
					hasShadow, access & RegisterAccess.ReadWrite,
					EditorBrowsableState.Always,
					"DoIndexLatchHoming",
					"-",
					"This switch controls the usage if index latching mechanism during homing",
					new RegisterTagAttribute[0]);
			}
			if (hasShadow) {
				this.AddTamReadonlyRegister(shadow.PositionResolutionL,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"PositionResolutionL",
					"m or rad",
					"The encoder resolution low",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.PositionResolution", null)});
			} else {
				this.AddTamReadonlyRegister<System.Double>(null,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"PositionResolutionL",
					"m or rad",
					"The encoder resolution low",
					new RegisterTagAttribute[]{
						new RegisterTagAttribute("AxisParameters.PositionResolution", null)});
			}
			if (hasShadow) {
				this.AddTamReadonlyRegister(shadow.PositionResolutionH,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"PositionResolutionH",
					"m or rad",
					"The encoder resolution high",
					new RegisterTagAttribute[0]);
			} else {
				this.AddTamReadonlyRegister<System.Double>(null,
					hasShadow, access & RegisterAccess.Read,
					EditorBrowsableState.Always,
					"PositionResolutionH",
					"m or rad",
					"The encoder resolution high",
					new RegisterTagAttribute[0]);
			}
			#endregion			
		}

		/// <summary />
		internal static Melbenex.Tam.Rlid17.EnvironmentParameter
		CreateEnvironmentParameter(
			RegisterComposite parent,
			Melbenex.Tam.Rlid17.EnvironmentParameter shadow,
			bool needsShadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags) {
			
			if (ReferenceEquals(shadow, null) && needsShadow) {
				shadow = new Melbenex.Tam.Rlid17.EnvironmentParameter(
					parent,
					null,
					offset,
					access & RegisterAccess.Read,
					browsableState,
					name, unit,
					"<Shadow>",
					tags);
				offset += shadow.SingleSize;
			}
			return new Melbenex.Tam.Rlid17.EnvironmentParameter(
				parent, shadow, offset, access, browsableState,
				name, unit, description, tags);
		}
		
		/// <summary />
		[Browsable(false)]
		[Description("Connected motor type")]
		public TamRegister<Melbenex.Tam.Rlid17.MotorBaseConfiguration> @MotorBaseConfiguration {
			get {return this[0] as TamRegister<Melbenex.Tam.Rlid17.MotorBaseConfiguration>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Selected commutation phasing method")]
		public TamRegister<Melbenex.Tam.Registers.CommutationPhasingMethod> @CommutationPhasingMethod {
			get {return this[1] as TamRegister<Melbenex.Tam.Registers.CommutationPhasingMethod>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Selected enabling method")]
		public TamRegister<Melbenex.Tam.Registers.EnablingMethod> @EnablingMethod {
			get {return this[2] as TamRegister<Melbenex.Tam.Registers.EnablingMethod>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Action needed for the release of the motor brake during axis enabling")]
		public TamRegister<Melbenex.Tam.Registers.MotorBrakeReleaseAction> @MotorBrakeReleaseAction {
			get {return this[3] as TamRegister<Melbenex.Tam.Registers.MotorBrakeReleaseAction>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Number of pole pairs of the motor [1]")]
		public TamRegister<System.Int32> @MotorNumberOfPolePairs {
			get {return this[4] as TamRegister<System.Int32>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Switch for motor direction inversion. Positive current/moment must increase encoder counts and commutation angle")]
		public TamRegister<System.Boolean> @MotorInvertDirection {
			get {return this[5] as TamRegister<System.Boolean>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Connected encoder type")]
		public TamRegister<Melbenex.Tam.Rlid17.EncoderType> @EncoderType {
			get {return this[6] as TamRegister<Melbenex.Tam.Rlid17.EncoderType>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Number of encoder counts per mechanical revolution [1]")]
		public TamRegister<System.Int32> @EncoderCountsPerRevolution {
			get {return this[7] as TamRegister<System.Int32>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Pitch of the position measurement encoder [m/inc or rad/inc]")]
		public TamRegister<System.Double> @EncoderPitch {
			get {return this[8] as TamRegister<System.Double>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Switch for encoder direction inversion. Positive application movement must rise actual position feedback")]
		public TamRegister<System.Boolean> @EncoderInvertDirection {
			get {return this[9] as TamRegister<System.Boolean>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Motor peak current [A]")]
		public TamRegister<System.Single> @MotorPeakCurrent {
			get {return this[10] as TamRegister<System.Single>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Motor nominal current [A]")]
		public TamRegister<System.Single> @MotorNominalCurrent {
			get {return this[11] as TamRegister<System.Single>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Motor I2T supervision time constant  [s]")]
		public TamRegister<System.Single> @MotorI2tTimeConstant {
			get {return this[12] as TamRegister<System.Single>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Absolute position of reference mark to set during homing [m or rad]")]
		public TamRegister<System.Double> @ReferencePosition {
			get {return this[13] as TamRegister<System.Double>;}
		}
		private TamRegister<Melbenex.Tam.Rlid17.MotorTemperatureSensorType> @MotorTemperatureSensorType {
			get {return this[14] as TamRegister<Melbenex.Tam.Rlid17.MotorTemperatureSensorType>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Modulation method for SpaceVectorModulation and PulseWidthModulation")]
		public TamRegister<Melbenex.Tam.Registers.VectorModulationType> @ModulationMethod {
			get {return this[15] as TamRegister<Melbenex.Tam.Registers.VectorModulationType>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Needs less switching cycles if economic modulation is activated")]
		public TamRegister<System.Boolean> @EconomicModulation {
			get {return this[16] as TamRegister<System.Boolean>;}
		}
		private TamRegister<System.Int32> @Pad {
			get {return this[17] as TamRegister<System.Int32>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("The name of this axis")]
		public TamArray<System.Int32> @AxisName {
			get {return this[18] as TamArray<System.Int32>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Drive peak current limit (Is_Vector) [A]")]
		public TamReadonlyRegister<System.Single> @DrivePeakCurrentLimit {
			get {return this[19] as TamReadonlyRegister<System.Single>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Drive continuous current limit (Is_Vector) [A]")]
		public TamReadonlyRegister<System.Single> @DriveContinuousCurrentLimit {
			get {return this[20] as TamReadonlyRegister<System.Single>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Resulting squared peak current limit [A^2]")]
		public TamReadonlyRegister<System.Single> @MaxPeakCurrentSquare {
			get {return this[21] as TamReadonlyRegister<System.Single>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Resulting squared continuous current limit [A^2]")]
		public TamReadonlyRegister<System.Single> @MaxContinuousCurrentSquare {
			get {return this[22] as TamReadonlyRegister<System.Single>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("Drive I2t supervision time constant [s]")]
		public TamReadonlyRegister<System.Single> @DriveI2tTimeConstant {
			get {return this[23] as TamReadonlyRegister<System.Single>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("This switch controls the usage if index latching mechanism during homing")]
		public TamRegister<System.Boolean> @DoIndexLatchHoming {
			get {return this[24] as TamRegister<System.Boolean>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("The encoder resolution low [m or rad]")]
		public TamReadonlyRegister<System.Double> @PositionResolutionL {
			get {return this[25] as TamReadonlyRegister<System.Double>;}
		}
		/// <summary />
		[Browsable(false)]
		[Description("The encoder resolution high [m or rad]")]
		public TamReadonlyRegister<System.Double> @PositionResolutionH {
			get {return this[26] as TamReadonlyRegister<System.Double>;}
		}
		
		/// <summary />
		public override uint ShadowOffset { get { return ((IRegisterComponent)this.shadow).Offset; } }

		/// <summary />
		public override bool IsCommittable { get { return !ReferenceEquals(this, this.shadow); } }
	}
}
