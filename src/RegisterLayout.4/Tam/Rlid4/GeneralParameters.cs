namespace Melbenex.Tam.Rlid4 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>GeneralParameters</c> in register layout 6, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class GeneralParameters : RegisterComposite {
		private GeneralParameters shadow;

		private GeneralParameters(RegisterComposite parent, GeneralParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _cycleTimeCurrentController = AddTamReadonlyRegister<float>(needsShadow ? shadow.CycleTimeCurrentController : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimeCurrentController", "s", "Cycle time of current controller", new RegisterTagAttribute("GeneralParameters.CycleTime", "CurrentController"));
			var _cycleTimePositionController = AddTamReadonlyRegister<float>(needsShadow ? shadow.CycleTimePositionController : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimePositionController", "s", "Cycle time of position controller", new RegisterTagAttribute("GeneralParameters.CycleTime", "PositionController"));
			var _cycleTimePathPlanner = AddTamReadonlyRegister<float>(needsShadow ? shadow.CycleTimePathPlanner : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CycleTimePathPlanner", "s", "Cycle time of path planner", new RegisterTagAttribute("GeneralParameters.CycleTime", "PathPlanner"));
			var _firmwareFeature = AddTamRegister<FirmwareFeatureType>(needsShadow ? shadow.FirmwareFeature : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FirmwareFeature", "-", "Selection for special firmware features");
			var _motorBaseConfiguration = AddTamReadonlyRegister<Melbenex.TriaLink.MotorBaseConfiguration>(needsShadow ? shadow.MotorBaseConfiguration : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MotorBaseConfiguration", "-", "Type of connected motors configuration", new RegisterTagAttribute("GeneralParameters.MotorBaseConfiguration", null));
			var _currentMeasurementResolution = AddTamReadonlyRegister<float>(needsShadow ? shadow.CurrentMeasurementResolution : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentMeasurementResolution", "A/inc", "Resolution of current measurement");
			var _voltageMeasurementResolution = AddTamReadonlyRegister<float>(needsShadow ? shadow.VoltageMeasurementResolution : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "VoltageMeasurementResolution", "V/inc", "Resolution of voltage measurement");
			var _pwmTimeResolution = AddTamReadonlyRegister<int>(needsShadow ? shadow.PwmTimeResolution : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PwmTimeResolution", "inc/pwmPeriod", "Time resolution for PWM switch time", new RegisterTagAttribute("GeneralParameters.PwmTimeResolution", null));
			var _drivePeakCurrentLimit = AddTamReadonlyRegister<float>(needsShadow ? shadow.DrivePeakCurrentLimit : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DrivePeakCurrentLimit", "A", "Drive peak current limit (Is_Vector)");
			var _driveContinuousCurrentLimit = AddTamReadonlyRegister<float>(needsShadow ? shadow.DriveContinuousCurrentLimit : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveContinuousCurrentLimit", "A", "Drive continuous current limit (Is_Vector)");
			var _maxPeakCurrentSquare = AddTamReadonlyRegister<float>(needsShadow ? shadow.MaxPeakCurrentSquare : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MaxPeakCurrentSquare", "A^2", "Resulting squared peak current limit");
			var _maxContinuousCurrentSquare = AddTamReadonlyRegister<float>(needsShadow ? shadow.MaxContinuousCurrentSquare : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MaxContinuousCurrentSquare", "A^2", "Resulting squared continuous current limit");
			var _driveI2tTimeConstant = AddTamReadonlyRegister<float>(needsShadow ? shadow.DriveI2tTimeConstant : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveI2tTimeConstant", "s", "Drive I2t supervision time constant");
			var _i2tTimeConstant = AddTamReadonlyRegister<float>(needsShadow ? shadow.I2tTimeConstant : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "I2tTimeConstant", "-", "I2tTimeConstant");
			var _powerBridgeVoltageHardwareLimit = AddTamReadonlyRegister<float>(needsShadow ? shadow.PowerBridgeVoltageHardwareLimit : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PowerBridgeVoltageHardwareLimit", "V", "Hardware limit for the power bridge voltage (BridgeVdd-BridgeVss)");
			var _powerBridgeVoltageUpperLimit = AddTamRegister<float>(needsShadow ? shadow.PowerBridgeVoltageUpperLimit : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PowerBridgeVoltageUpperLimit", "V", "Upper limit for the power bridge voltage (BridgeVdd-BridgeVss)");
			var _powerBridgeVoltageLowerLimit = AddTamRegister<float>(needsShadow ? shadow.PowerBridgeVoltageLowerLimit : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PowerBridgeVoltageLowerLimit", "V", "Lower limit for the power bridge voltage (BridgeVdd-BridgeVss)");
			var _commonVoltage = AddTamRegister<float>(needsShadow ? shadow.CommonVoltage : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CommonVoltage", "V", "Common Voltage of channel B if MotorBaseConfiguration is TWO_BRUSH_DC_MOTORS");
			var _modulationMethod = AddTamRegister<Melbenex.Tam.Registers.VectorModulationType>(needsShadow ? shadow.ModulationMethod : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ModulationMethod", "-", "Modulation method for SpaceVectorModulation and PulseWidthModulation");
			var _economicModulation = AddTamRegister<bool>(needsShadow ? shadow.EconomicModulation : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "EconomicModulation", "-", "Needs less switching cycles if economic modulation is activated");
		}

		internal static GeneralParameters CreateGeneralParameters(RegisterComposite parent, GeneralParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The CycleTimeCurrentController register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> CycleTimeCurrentController {
			get {
				IRegisterComponent node;
				TryGetNode("CycleTimeCurrentController", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The CycleTimePositionController register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> CycleTimePositionController {
			get {
				IRegisterComponent node;
				TryGetNode("CycleTimePositionController", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The CycleTimePathPlanner register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> CycleTimePathPlanner {
			get {
				IRegisterComponent node;
				TryGetNode("CycleTimePathPlanner", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The FirmwareFeature register.</summary>
		[Browsable(false)]
		public TamRegister<FirmwareFeatureType> FirmwareFeature {
			get {
				IRegisterComponent node;
				TryGetNode("FirmwareFeature", out node);
				return node as TamRegister<FirmwareFeatureType>;
			}
		}

		/// <summary>The MotorBaseConfiguration register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<Melbenex.TriaLink.MotorBaseConfiguration> MotorBaseConfiguration {
			get {
				IRegisterComponent node;
				TryGetNode("MotorBaseConfiguration", out node);
				return node as TamReadonlyRegister<Melbenex.TriaLink.MotorBaseConfiguration>;
			}
		}

		/// <summary>The CurrentMeasurementResolution register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> CurrentMeasurementResolution {
			get {
				IRegisterComponent node;
				TryGetNode("CurrentMeasurementResolution", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The VoltageMeasurementResolution register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> VoltageMeasurementResolution {
			get {
				IRegisterComponent node;
				TryGetNode("VoltageMeasurementResolution", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The PwmTimeResolution register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> PwmTimeResolution {
			get {
				IRegisterComponent node;
				TryGetNode("PwmTimeResolution", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The DrivePeakCurrentLimit register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> DrivePeakCurrentLimit {
			get {
				IRegisterComponent node;
				TryGetNode("DrivePeakCurrentLimit", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The DriveContinuousCurrentLimit register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> DriveContinuousCurrentLimit {
			get {
				IRegisterComponent node;
				TryGetNode("DriveContinuousCurrentLimit", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The MaxPeakCurrentSquare register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> MaxPeakCurrentSquare {
			get {
				IRegisterComponent node;
				TryGetNode("MaxPeakCurrentSquare", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The MaxContinuousCurrentSquare register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> MaxContinuousCurrentSquare {
			get {
				IRegisterComponent node;
				TryGetNode("MaxContinuousCurrentSquare", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The DriveI2tTimeConstant register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> DriveI2tTimeConstant {
			get {
				IRegisterComponent node;
				TryGetNode("DriveI2tTimeConstant", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The I2tTimeConstant register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> I2tTimeConstant {
			get {
				IRegisterComponent node;
				TryGetNode("I2tTimeConstant", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The PowerBridgeVoltageHardwareLimit register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<float> PowerBridgeVoltageHardwareLimit {
			get {
				IRegisterComponent node;
				TryGetNode("PowerBridgeVoltageHardwareLimit", out node);
				return node as TamReadonlyRegister<float>;
			}
		}

		/// <summary>The PowerBridgeVoltageUpperLimit register.</summary>
		[Browsable(false)]
		public TamRegister<float> PowerBridgeVoltageUpperLimit {
			get {
				IRegisterComponent node;
				TryGetNode("PowerBridgeVoltageUpperLimit", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The PowerBridgeVoltageLowerLimit register.</summary>
		[Browsable(false)]
		public TamRegister<float> PowerBridgeVoltageLowerLimit {
			get {
				IRegisterComponent node;
				TryGetNode("PowerBridgeVoltageLowerLimit", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The CommonVoltage register.</summary>
		[Browsable(false)]
		public TamRegister<float> CommonVoltage {
			get {
				IRegisterComponent node;
				TryGetNode("CommonVoltage", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The ModulationMethod register.</summary>
		[Browsable(false)]
		public TamRegister<Melbenex.Tam.Registers.VectorModulationType> ModulationMethod {
			get {
				IRegisterComponent node;
				TryGetNode("ModulationMethod", out node);
				return node as TamRegister<Melbenex.Tam.Registers.VectorModulationType>;
			}
		}

		/// <summary>The EconomicModulation register.</summary>
		[Browsable(false)]
		public TamRegister<bool> EconomicModulation {
			get {
				IRegisterComponent node;
				TryGetNode("EconomicModulation", out node);
				return node as TamRegister<bool>;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
