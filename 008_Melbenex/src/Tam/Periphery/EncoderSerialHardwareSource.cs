namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric structure valuetype <c>EncoderSerialHardwareSource</c>. Unsigned 32 bit signal value representing configuration for hardware serial encoder of the master encoder interface.
	/// </summary>
	public partial struct EncoderSerialHardwareSource {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		uint rawValue;

		/// <summary>
		/// Internal constructor for <see cref="PeripheryReadonlyEncoderSerialHardwareSource"/>,
		/// do not use.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderSerialHardwareSource(uint rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Explicitely constructor.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderSerialHardwareSource(SerialEncoderSource serialSource, DigitalEncoderCounter digitalCounterType) {
			uint[] fieldValues = {(uint)serialSource, (uint)digitalCounterType << 29};

			this.rawValue = 0;
			SetMaskedValue(ref this.rawValue, SerialSourceMask, fieldValues[0]);
			SetMaskedValue(ref this.rawValue, DigitalCounterTypeMask, fieldValues[1]);
		}
		/// <summary>
		/// Value of type 'SerialEncoderSource'. Selection of serial source type
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public SerialEncoderSource SerialSource {
			get {
				return (SerialEncoderSource)(this.rawValue & SerialSourceMask);
			}
			set {
				SetMaskedValue(ref this.rawValue, SerialSourceMask, (uint)value);
			}
		}

		/// <summary>
		/// Value of type 'DigitalEncoderCounter'. Selection of digital counter type represented by digital 1 signal
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public DigitalEncoderCounter DigitalCounterType {
			get {
				return (DigitalEncoderCounter)((this.rawValue & DigitalCounterTypeMask) >> 29);
			}
			set {
				SetMaskedValue(ref this.rawValue, DigitalCounterTypeMask, ((uint)value << 29));
			}
		}


		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(EncoderSerialHardwareSource v1, EncoderSerialHardwareSource v2) {
			return v1.rawValue == v2.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(EncoderSerialHardwareSource v1, EncoderSerialHardwareSource v2) {
			return v1.rawValue != v2.rawValue;
		}

		/// <summary>
		/// Implicit cast operator to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderSerialHardwareSource(uint value) {
			return new EncoderSerialHardwareSource(value);
		}

		/// <summary>
		/// Implicit cast operator to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(EncoderSerialHardwareSource value) {
			return value.rawValue;
		}

		/// <summary>
		/// Cast expression to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static EncoderSerialHardwareSource ToEncoderSerialHardwareSource(uint value) {
			return new EncoderSerialHardwareSource(value);
		}

		/// <summary>
		/// Cast expression to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(EncoderSerialHardwareSource value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(EncoderSerialHardwareSource other) {
			return this.rawValue == other.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			return (obj != null) && ((obj is EncoderSerialHardwareSource) && Equals((EncoderSerialHardwareSource)obj));
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return (int)this.rawValue;
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyEncoderSerialHardwareSource</c>. Configuration of serial hardware encoder source on master encoder.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderSerialHardwareSource : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyEncoderSerialHardwareSource from the device.
		/// </summary>
		public EncoderSerialHardwareSource ReadValue() {
			return new EncoderSerialHardwareSource(RawReadUInt32());
		}
	}
}
