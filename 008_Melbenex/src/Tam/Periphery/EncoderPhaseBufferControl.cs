namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;
	using System;

	/// <summary>
	/// Numeric structure valuetype <c>EncoderPhaseBufferControl</c>. Unsigned 32 bit signal value representing configuration of multiplied phase position captures in the master encoder interface.
	/// </summary>
	public partial struct EncoderPhaseBufferControl {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		uint rawValue;

		/// <summary>
		/// Internal constructor for <see cref="PeripheryReadonlyEncoderPhaseBufferControl"/>,
		/// do not use.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderPhaseBufferControl(uint rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Explicitely constructor.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderPhaseBufferControl(PhaseBufferTriggerMode triggerMode, bool enabled, byte downsampling, ushort pretriggerDelay) {
			uint[] fieldValues = {(uint)triggerMode, enabled ? EnabledMask : 0U, (uint)downsampling << 2, (uint)pretriggerDelay << 16};

			this.rawValue = 0;
			SetMaskedValue(ref this.rawValue, TriggerModeMask, fieldValues[0]);
			SetMaskedValue(ref this.rawValue, EnabledMask, fieldValues[1]);
			SetMaskedValue(ref this.rawValue, DownsamplingMask, fieldValues[2]);
			SetMaskedValue(ref this.rawValue, PretriggerDelayMask, fieldValues[3]);
		}
		/// <summary>
		/// Value of type 'PhaseBufferTriggerMode'. Borders for encoder position trigger coefficients
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PhaseBufferTriggerMode TriggerMode {
			get {
				return (PhaseBufferTriggerMode)(this.rawValue & TriggerModeMask);
			}
			set {
				SetMaskedValue(ref this.rawValue, TriggerModeMask, (uint)value);
			}
		}

		/// <summary>
		/// Value of type 'bool'. Enabled
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Enabled {
			get {
				return Convert.ToBoolean(this.rawValue & EnabledMask);
			}
			set {
				SetMaskedValue(ref this.rawValue, EnabledMask, value ? EnabledMask : 0U);
			}
		}

		/// <summary>
		/// Value of type 'byte'. Downsampling divider for multiplied encoder phase position communication frequency
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public byte Downsampling {
			get {
				return (byte)((this.rawValue & DownsamplingMask) >> 2);
			}
			set {
				SetMaskedValue(ref this.rawValue, DownsamplingMask, ((uint)value << 2));
			}
		}

		/// <summary>
		/// Value of type 'ushort'. Pre-trigger-delay for sinus-multiplied position value capture
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public ushort PretriggerDelay {
			get {
				return (ushort)((this.rawValue & PretriggerDelayMask) >> 16);
			}
			set {
				SetMaskedValue(ref this.rawValue, PretriggerDelayMask, ((uint)value << 16));
			}
		}


		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(EncoderPhaseBufferControl v1, EncoderPhaseBufferControl v2) {
			return v1.rawValue == v2.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(EncoderPhaseBufferControl v1, EncoderPhaseBufferControl v2) {
			return v1.rawValue != v2.rawValue;
		}

		/// <summary>
		/// Implicit cast operator to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderPhaseBufferControl(uint value) {
			return new EncoderPhaseBufferControl(value);
		}

		/// <summary>
		/// Implicit cast operator to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(EncoderPhaseBufferControl value) {
			return value.rawValue;
		}

		/// <summary>
		/// Cast expression to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static EncoderPhaseBufferControl ToEncoderPhaseBufferControl(uint value) {
			return new EncoderPhaseBufferControl(value);
		}

		/// <summary>
		/// Cast expression to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(EncoderPhaseBufferControl value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(EncoderPhaseBufferControl other) {
			return this.rawValue == other.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			return (obj != null) && ((obj is EncoderPhaseBufferControl) && Equals((EncoderPhaseBufferControl)obj));
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return (int)this.rawValue;
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyEncoderPhaseBufferControl</c>. Configuration of multiplied phase position buffer triggering.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderPhaseBufferControl : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyEncoderPhaseBufferControl from the device.
		/// </summary>
		public EncoderPhaseBufferControl ReadValue() {
			return new EncoderPhaseBufferControl(RawReadUInt32());
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryEncoderPhaseBufferControl</c>. Configuration of multiplied phase position buffer triggering.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryEncoderPhaseBufferControl : PeripheryReadonlyEncoderPhaseBufferControl {
		/// <summary>
		/// Writes the value of PeripheryEncoderPhaseBufferControl to the device.
		/// </summary>
		public void WriteValue(EncoderPhaseBufferControl value) {
			RawWriteUInt32(value);
		}
	}
}
