namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric structure valuetype <c>EncoderGeneralConfiguration</c>. Unsigned 32 bit signal value representing various basic settings of the master encoder interface. (Register of type uint32)
	/// </summary>
	public partial struct EncoderGeneralConfiguration {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		uint rawValue;

		/// <summary>
		/// Internal constructor for <see cref="PeripheryReadonlyEncoderGeneralConfiguration"/>,
		/// do not use.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderGeneralConfiguration(uint rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Explicitely constructor.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderGeneralConfiguration(DigitalEncoder1Source digital1Source, AnalogEncoderSource analogSource, AutoCalibrationState c1AutoCalibration, AutoCalibrationState c2AutoCalibration, AutoCalibrationState a11AutoCalibration, AutoCalibrationState a12AutoCalibration, AutoCalibrationState a21AutoCalibration, AutoCalibrationState a22AutoCalibration, AutoCalibrationPhaseSource phaseASource, AutoCalibrationPhaseSource phaseBSource, AutoCalibrationSampling calibrationSampling) {
			uint[] fieldValues = {(uint)digital1Source, (uint)analogSource, (uint)c1AutoCalibration << 5, (uint)c2AutoCalibration << 6, (uint)a11AutoCalibration << 7, (uint)a12AutoCalibration << 8, (uint)a21AutoCalibration << 9, (uint)a22AutoCalibration << 10, (uint)phaseASource << 12, (uint)phaseBSource << 14, (uint)calibrationSampling << 16};

			this.rawValue = 0;
			SetMaskedValue(ref this.rawValue, Digital1SourceMask, fieldValues[0]);
			SetMaskedValue(ref this.rawValue, AnalogSourceMask, fieldValues[1]);
			SetMaskedValue(ref this.rawValue, C1AutoCalibrationMask, fieldValues[2]);
			SetMaskedValue(ref this.rawValue, C2AutoCalibrationMask, fieldValues[3]);
			SetMaskedValue(ref this.rawValue, A11AutoCalibrationMask, fieldValues[4]);
			SetMaskedValue(ref this.rawValue, A12AutoCalibrationMask, fieldValues[5]);
			SetMaskedValue(ref this.rawValue, A21AutoCalibrationMask, fieldValues[6]);
			SetMaskedValue(ref this.rawValue, A22AutoCalibrationMask, fieldValues[7]);
			SetMaskedValue(ref this.rawValue, PhaseASourceMask, fieldValues[8]);
			SetMaskedValue(ref this.rawValue, PhaseBSourceMask, fieldValues[9]);
			SetMaskedValue(ref this.rawValue, CalibrationSamplingMask, fieldValues[10]);
		}
		/// <summary>
		/// Value of type 'DigitalEncoder1Source'. First digital channel source
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public DigitalEncoder1Source Digital1Source {
			get {
				return (DigitalEncoder1Source)(this.rawValue & Digital1SourceMask);
			}
			set {
				SetMaskedValue(ref this.rawValue, Digital1SourceMask, (uint)value);
			}
		}

		/// <summary>
		/// Value of type 'AnalogEncoderSource'. Analog position source
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AnalogEncoderSource AnalogSource {
			get {
				return (AnalogEncoderSource)(this.rawValue & AnalogSourceMask);
			}
			set {
				SetMaskedValue(ref this.rawValue, AnalogSourceMask, (uint)value);
			}
		}

		/// <summary>
		/// Value of type 'AutoCalibrationState'. Activate Offsent Auto Calibration for C1 signal
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState C1AutoCalibration {
			get {
				return (AutoCalibrationState)((this.rawValue & C1AutoCalibrationMask) >> 5);
			}
			set {
				SetMaskedValue(ref this.rawValue, C1AutoCalibrationMask, ((uint)value << 5));
			}
		}

		/// <summary>
		/// Value of type 'AutoCalibrationState'. Activate Offsent Auto Calibration for C2 signal
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState C2AutoCalibration {
			get {
				return (AutoCalibrationState)((this.rawValue & C2AutoCalibrationMask) >> 6);
			}
			set {
				SetMaskedValue(ref this.rawValue, C2AutoCalibrationMask, ((uint)value << 6));
			}
		}

		/// <summary>
		/// Value of type 'AutoCalibrationState'. Activate Offset Auto Calibration for A11 signal
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState A11AutoCalibration {
			get {
				return (AutoCalibrationState)((this.rawValue & A11AutoCalibrationMask) >> 7);
			}
			set {
				SetMaskedValue(ref this.rawValue, A11AutoCalibrationMask, ((uint)value << 7));
			}
		}

		/// <summary>
		/// Value of type 'AutoCalibrationState'. Activate Offset Auto Calibration for A12 signal
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState A12AutoCalibration {
			get {
				return (AutoCalibrationState)((this.rawValue & A12AutoCalibrationMask) >> 8);
			}
			set {
				SetMaskedValue(ref this.rawValue, A12AutoCalibrationMask, ((uint)value << 8));
			}
		}

		/// <summary>
		/// Value of type 'AutoCalibrationState'. Activate Offset Auto Calibration for A21 signal
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState A21AutoCalibration {
			get {
				return (AutoCalibrationState)((this.rawValue & A21AutoCalibrationMask) >> 9);
			}
			set {
				SetMaskedValue(ref this.rawValue, A21AutoCalibrationMask, ((uint)value << 9));
			}
		}

		/// <summary>
		/// Value of type 'AutoCalibrationState'. Activate Offset Auto Calibration for A22 signal
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState A22AutoCalibration {
			get {
				return (AutoCalibrationState)((this.rawValue & A22AutoCalibrationMask) >> 10);
			}
			set {
				SetMaskedValue(ref this.rawValue, A22AutoCalibrationMask, ((uint)value << 10));
			}
		}

		/// <summary>
		/// Value of type 'AutoCalibrationPhaseSource'. Source selection for phase A
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationPhaseSource PhaseASource {
			get {
				return (AutoCalibrationPhaseSource)((this.rawValue & PhaseASourceMask) >> 12);
			}
			set {
				SetMaskedValue(ref this.rawValue, PhaseASourceMask, ((uint)value << 12));
			}
		}

		/// <summary>
		/// Value of type 'AutoCalibrationPhaseSource'. Source selection B channel
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationPhaseSource PhaseBSource {
			get {
				return (AutoCalibrationPhaseSource)((this.rawValue & PhaseBSourceMask) >> 14);
			}
			set {
				SetMaskedValue(ref this.rawValue, PhaseBSourceMask, ((uint)value << 14));
			}
		}

		/// <summary>
		/// Value of type 'AutoCalibrationSampling'. Configurable analog sinc-filter
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationSampling CalibrationSampling {
			get {
				return (AutoCalibrationSampling)((this.rawValue & CalibrationSamplingMask) >> 16);
			}
			set {
				SetMaskedValue(ref this.rawValue, CalibrationSamplingMask, ((uint)value << 16));
			}
		}


		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(EncoderGeneralConfiguration v1, EncoderGeneralConfiguration v2) {
			return v1.rawValue == v2.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(EncoderGeneralConfiguration v1, EncoderGeneralConfiguration v2) {
			return v1.rawValue != v2.rawValue;
		}

		/// <summary>
		/// Implicit cast operator to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderGeneralConfiguration(uint value) {
			return new EncoderGeneralConfiguration(value);
		}

		/// <summary>
		/// Implicit cast operator to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(EncoderGeneralConfiguration value) {
			return value.rawValue;
		}

		/// <summary>
		/// Cast expression to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static EncoderGeneralConfiguration ToEncoderGeneralConfiguration(uint value) {
			return new EncoderGeneralConfiguration(value);
		}

		/// <summary>
		/// Cast expression to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(EncoderGeneralConfiguration value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(EncoderGeneralConfiguration other) {
			return this.rawValue == other.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			return (obj != null) && ((obj is EncoderGeneralConfiguration) && Equals((EncoderGeneralConfiguration)obj));
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return (int)this.rawValue;
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyEncoderGeneralConfiguration</c>. Basic encoder settings.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderGeneralConfiguration : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyEncoderGeneralConfiguration from the device.
		/// </summary>
		public EncoderGeneralConfiguration ReadValue() {
			return new EncoderGeneralConfiguration(RawReadUInt32());
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryEncoderGeneralConfiguration</c>. Basic encoder settings.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryEncoderGeneralConfiguration : PeripheryReadonlyEncoderGeneralConfiguration {
		/// <summary>
		/// Writes the value of PeripheryEncoderGeneralConfiguration to the device.
		/// </summary>
		public void WriteValue(EncoderGeneralConfiguration value) {
			RawWriteUInt32(value);
		}
	}
}
