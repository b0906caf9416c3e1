namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;
	using System;

	/// <summary>
	/// Numeric structure valuetype <c>EncoderDataSelection</c>. Unsigned 32 bit signal value representing the Selected source from encoder input.
	/// </summary>
	public partial struct EncoderDataSelection {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		uint rawValue;

		/// <summary>
		/// Internal constructor for <see cref="PeripheryReadonlyEncoderDataSelection"/>,
		/// do not use.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderDataSelection(uint rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Explicitely constructor.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderDataSelection(bool position1Analog, bool unfiltered) {
			bool[] trueBits = {position1Analog, unfiltered};

			this.rawValue = 0;
			SetMaskedValue(ref this.rawValue, Position1AnalogMask, trueBits[0] ? Position1AnalogMask : 0U);
			SetMaskedValue(ref this.rawValue, UnfilteredMask, trueBits[1] ? UnfilteredMask : 0U);
		}
		/// <summary>
		/// Value of type 'bool'. About position1Analog source selection on encoder analog input.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Position1Analog {
			get {
				return Convert.ToBoolean(this.rawValue & Position1AnalogMask);
			}
			set {
				SetMaskedValue(ref this.rawValue, Position1AnalogMask, value ? Position1AnalogMask : 0U);
			}
		}

		/// <summary>
		/// Value of type 'bool'. Unfiltered signal source
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Unfiltered {
			get {
				return Convert.ToBoolean(this.rawValue & UnfilteredMask);
			}
			set {
				SetMaskedValue(ref this.rawValue, UnfilteredMask, value ? UnfilteredMask : 0U);
			}
		}


		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(EncoderDataSelection v1, EncoderDataSelection v2) {
			return v1.rawValue == v2.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(EncoderDataSelection v1, EncoderDataSelection v2) {
			return v1.rawValue != v2.rawValue;
		}

		/// <summary>
		/// Implicit cast operator to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderDataSelection(uint value) {
			return new EncoderDataSelection(value);
		}

		/// <summary>
		/// Implicit cast operator to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(EncoderDataSelection value) {
			return value.rawValue;
		}

		/// <summary>
		/// Cast expression to convert raw value to 'RegisterType'.
		/// </summary>
		/// <param name="value">Value of type 'uint'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static EncoderDataSelection ToEncoderDataSelection(uint value) {
			return new EncoderDataSelection(value);
		}

		/// <summary>
		/// Cast expression to convert 'RegisterType' to raw value.
		/// </summary>
		/// <param name="value">Value of type 'RegisterType'.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(EncoderDataSelection value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(EncoderDataSelection other) {
			return this.rawValue == other.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			return (obj != null) && ((obj is EncoderDataSelection) && Equals((EncoderDataSelection)obj));
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return (int)this.rawValue;
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryReadonlyEncoderDataSelection</c>. Encoder data channel source.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderDataSelection : PeripheryUInt {
		/// <summary>
		/// Reads the value of PeripheryReadonlyEncoderDataSelection from the device.
		/// </summary>
		public EncoderDataSelection ReadValue() {
			return new EncoderDataSelection(RawReadUInt32());
		}
	}

	/// <summary>
	/// Numeric valuetype <c>PeripheryEncoderDataSelection</c>. Encoder data channel source.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryEncoderDataSelection : PeripheryReadonlyEncoderDataSelection {
		/// <summary>
		/// Writes the value of PeripheryEncoderDataSelection to the device.
		/// </summary>
		public void WriteValue(EncoderDataSelection value) {
			RawWriteUInt32(value);
		}
	}
}
