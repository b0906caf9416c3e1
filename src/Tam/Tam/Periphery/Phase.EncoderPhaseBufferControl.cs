using System;
using System.CodeDom.Compiler;
using Melbenex;
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// Periphery register.
	/// </summary>
	public struct EncoderPhaseBufferControl {

		#region Fields
		/// <summary>
		/// Rawvalue.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private uint rawValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Encapsulates register 0x12 and provides the ability to read encoder phase buffer entries.
		/// </summary>
		/// <param name="rawValue">Raw value.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderPhaseBufferControl(uint rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Encapsulates register 0x12 and provides the ability to read encoder phase buffer entries.
		/// </summary>
		/// <param name="triggerMode">Defines the behavior for the encoder phase buffer.</param>
		/// <param name="enabled">Start encoder phase buffer.</param>
		/// <param name="downsampling">The encoder phase buffer will read every nth controller cycle where n is the downsampling factor.</param>
		/// <param name="pretriggerDelay">Delay effect before external trigger event.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderPhaseBufferControl(PhaseBufferTriggerMode triggerMode, bool enabled, byte downsampling, ushort pretriggerDelay) {
			if ((uint)triggerMode > 1) {
				throw new ArgumentOutOfRangeException("triggerMode", triggerMode, "Periphery: Value does not fit.");
			}
			if ((uint)(downsampling << 8) > 65280) {
				throw new ArgumentOutOfRangeException("downsampling", downsampling, "Periphery: Value does not fit.");
			}
			if ((uint)(pretriggerDelay << 16) > 4294901760) {
				throw new ArgumentOutOfRangeException("pretriggerDelay", pretriggerDelay, "Periphery: Value does not fit.");
			}
			rawValue = (uint)((int)triggerMode + ((enabled ? 1 : 0) << 1)) + ((uint)downsampling << 8) + ((uint)pretriggerDelay << 16);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Trigger mode.
		///     
		///             This value defines the behavior for the encoder phase buffer.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PhaseBufferTriggerMode TriggerMode {
			get {
				return (PhaseBufferTriggerMode)(rawValue & (uint)1);
			}
			set {
				if ((uint)value > 1) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				rawValue = (uint)((rawValue & 18446744073709551614UL) + (uint)value);
			}
		}

		/// <summary>
		/// Enabled.
		///     
		///             The encoder phase buffer will be started when transitioning this bit from 0 to 1. The encoder phase
		///             buffer will read every nth controller cycle where n is the downsampling factor. If the device is in
		///             single device mode the encoder phase buffer will be stopped immediately when transitioning this bit
		///             from 1 to 0. If the device is in multi device mode the encoder phase buffer will be stopped on the
		///             first valid trigger.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Enabled {
			get {
				return ((rawValue & (uint)2) >> 1) == 1;
			}
			set {
				rawValue = (uint)((rawValue & 18446744073709551613UL) + (uint)(((value ? 1 : 0) << 1)));
			}
		}

		/// <summary>
		/// Downsampling.
		///     
		///             Defines how often the encoder phases shall be recorded.
		///             The encoder phase buffer will read every nth controller cycle where n is the downsampling factor.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public byte Downsampling {
			get {
				return (byte)((rawValue & (uint)65280) >> 8);
			}
			set {
				if ((uint)(value << 8) > 65280) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				rawValue = (uint)((rawValue & 18446744073709486335UL) + (uint)((value << 8)));
			}
		}

		/// <summary>
		/// Pretrigger Delay.
		///     
		///             The delay between external trigger event and first recorded encoder phase (samples as multiple of cycles).
		///             If [Pretrigger Delay] is 0 the encoder position before the trigger event is recorded.
		///             Only in effect if TriggerMode is set to External.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public ushort PretriggerDelay {
			get {
				return (ushort)((rawValue & (uint)4294901760) >> 16);
			}
			set {
				if ((uint)(value << 16) > 4294901760) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				rawValue = (rawValue & 65535u) + ((uint)(value << 16));
			}
		}
		#endregion

		#region Operator overloads

		/// <summary>
		/// Check equality.
		/// </summary>
		/// <param name="v1">First value.</param>
		/// <param name="v2">Second value.</param>
		/// <returns>True if equal.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(EncoderPhaseBufferControl v1, EncoderPhaseBufferControl v2) {
			return v1.Equals(v2);
		}

		/// <summary>
		/// Check inequality.
		/// </summary>
		/// <param name="v1">First value.</param>
		/// <param name="v2">Second value.</param>
		/// <returns>True if no equal.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(EncoderPhaseBufferControl v1, EncoderPhaseBufferControl v2) {
			return !v1.Equals(v2);
		}

		/// <summary>
		/// Cast uint32 to periphery data type.
		/// </summary>
		/// <param name="value">uint32.</param>
		/// <returns>Data type.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderPhaseBufferControl(uint value) {
			return new EncoderPhaseBufferControl(value);
		}

		/// <summary>
		/// Cast periphery data type to uint32.
		/// </summary>
		/// <param name="value">Data type.</param>
		/// <returns>uint32.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(EncoderPhaseBufferControl value) {
			return value.rawValue;
		}
		#endregion

		#region Casts

		/// <summary>
		/// Cast from uint32 to periphery data type.
		/// </summary>
		/// <param name="value">uint32.</param>
		/// <returns>Data type.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static EncoderPhaseBufferControl ToEncoderPhaseBufferControl(uint value) {
			return new EncoderPhaseBufferControl(value);
		}

		/// <summary>
		/// Cast periphery data type to uint32.
		/// </summary>
		/// <param name="value">Data type.</param>
		/// <returns>uint32.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(EncoderPhaseBufferControl value) {
			return value.rawValue;
		}

		#endregion

		#region Converter

		/// <summary>
		/// Check equality.
		/// </summary>
		/// <param name="other">Value to check.</param>
		/// <returns>True if equal.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(EncoderPhaseBufferControl other) {
			return rawValue == other.rawValue;
		}

		/// <summary>
		/// Check equality.
		/// </summary>
		/// <param name="obj">Value to check.</param>
		/// <returns>True if equal.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is EncoderPhaseBufferControl)) {
				return false;
			}
			return rawValue == ((EncoderPhaseBufferControl)obj).rawValue;
		}

		/// <summary>
		/// Get Hashcode.
		/// </summary>
		/// <returns>Hashcode.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return rawValue.GetHashCode();
		}
		#endregion

	}

	/// <summary>
	/// Register class.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderPhaseBufferControl : PeripheryUInt {

		/// <summary>
		/// Encapsulates register 0x12 and provides the ability to read encoder phase buffer entries.
		/// </summary>
		/// <param name="device">Peripheral device.</param>
		/// <param name="name">Register name.</param>
		/// <param name="description">Register description.</param>
		/// <param name="access">Access.</param>
		/// <param name="address">Address.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		internal PeripheryReadonlyEncoderPhaseBufferControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}

		/// <summary>
		/// Reads peripheral value.
		/// </summary>
		/// <returns>Value</returns>
		public EncoderPhaseBufferControl ReadValue() {
			return (EncoderPhaseBufferControl)base.ReadValue();
		}
	}

	/// <summary>
	/// Register class.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryEncoderPhaseBufferControl: PeripheryReadonlyEncoderPhaseBufferControl {

		/// <summary>
		/// Encapsulates register 0x12 and provides the ability to read encoder phase buffer entries.
		/// </summary>
		/// <param name="device">Peripheral device.</param>
		/// <param name="name">Register name.</param>
		/// <param name="description">Register description.</param>
		/// <param name="access">Access.</param>
		/// <param name="address">Address.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		internal PeripheryEncoderPhaseBufferControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		/// <summary>
		/// Write value.
		/// </summary>
		/// <param name="value">Value.</param>
		public void WriteValue(EncoderPhaseBufferControl value) {
			base.WriteValue((uint)value);
		}
	}
}
