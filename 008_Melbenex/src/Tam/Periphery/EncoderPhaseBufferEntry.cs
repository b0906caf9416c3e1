namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Numeric structure valuetype <c>EncoderPhaseBufferEntry</c>. Unsigned 32 bit signal value representing sinus-multiplied phase position entry of the master encoder interface.
	/// </summary>
	public partial struct EncoderPhaseBufferEntry {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		readonly uint rawValue;

		/// <summary>
		/// Internal constructor for <see cref="PeripheryReadonlyEncoderPhaseBufferEntry"/>,
		/// do not use.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderPhaseBufferEntry(uint rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Explicitely constructor.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderPhaseBufferEntry(short a, short b) {
			uint[] fieldValues = {(uint)a, (uint)b << 16};

			this.rawValue = 0;
			SetMaskedValue(ref this.rawValue, AMask, fieldValues[0]);
			SetMaskedValue(ref this.rawValue, BMask, fieldValues[1]);
		}
		/// <summary>
		/// Value of type 'short'. Unsigned value representing phase position A.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public short A {
			get {
				return (short)(this.rawValue & AMask);
			}
		}

		/// <summary>
		/// Value of type 'short'. Unsigned value representing phase position B.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public short B {
			get {
				return (short)((this.rawValue & BMask) >> 16);
			}
		}


		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(EncoderPhaseBufferEntry v1, EncoderPhaseBufferEntry v2) {
			return v1.rawValue == v2.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(EncoderPhaseBufferEntry v1, EncoderPhaseBufferEntry v2) {
			return v1.rawValue != v2.rawValue;
		}

		/// <summary>
		/// Implicit cast operator to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderPhaseBufferEntry(uint value) {
			return new EncoderPhaseBufferEntry(value);
		}

		/// <summary>
		/// Implicit cast operator to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(EncoderPhaseBufferEntry value) {
			return value.rawValue;
		}

		/// <summary>
		/// Cast expression to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static EncoderPhaseBufferEntry ToEncoderPhaseBufferEntry(uint value) {
			return new EncoderPhaseBufferEntry(value);
		}

		/// <summary>
		/// Cast expression to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(EncoderPhaseBufferEntry value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(EncoderPhaseBufferEntry other) {
			return this.rawValue == other.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			return (obj != null) && ((obj is EncoderPhaseBufferEntry) && Equals((EncoderPhaseBufferEntry)obj));
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return (int)this.rawValue;
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyEncoderPhaseBufferEntry</c>. Multiplication buffer containing multiplied position on 2 differential signals (phase A and phase B) provided to TAM control structure.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderPhaseBufferEntry : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyEncoderPhaseBufferEntry from the device.
		/// </summary>
		public EncoderPhaseBufferEntry ReadValue() {
			return new EncoderPhaseBufferEntry(RawReadUInt32());
		}
	}
}
