using System;
using System.CodeDom.Compiler;
using Melbenex;
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Periphery register.
	/// </summary>
	public struct PulseTrainConfiguration {

		#region Fields
		/// <summary>
		/// Rawvalue.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private uint rawValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Encapsulates register 0x13 and provides the ability to change the pulse train configuration of the drive.
		/// </summary>
		/// <param name="rawValue">Raw value.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal PulseTrainConfiguration(uint rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Encapsulates register 0x13 and provides the ability to change the pulse train configuration of the drive.
		/// </summary>
		/// <param name="enable">enables the drive's pulse train logic.</param>
		/// <param name="source">selects the signal to be sampled.</param>
		/// <param name="activeLowSignal">if enabled the incoming signal will be inverted before being processed.</param>
		/// <param name="mode">selects the edge that is processed.
		///             
		///             Example: To use a pulse train pos. A as source, pos-A as active-low signal and falling edge as mode set the
		///             following bits:
		///             Bit..: 9 8 7 6 5 4 3 2 1 0
		///             Value: 0 0 1 1 0 1 0 1 0 1
		///             Source: ^       ^
		///             Active-Low: ^       ^
		///             Mode: ^     ^
		///             
		/// </param>
		/// <param name="downsampling">the downsampling is only affected by enabled and changes due to a change in source, it shall not override the
		///             downsampling if enable is 1 prior to this change.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PulseTrainConfiguration(bool enable, PulseTrainSource source, PulseTrainActiveLowSignal activeLowSignal, PulseTrainMode mode, ushort downsampling) {
			if ((uint)((int)source << 1) > 2) {
				throw new ArgumentOutOfRangeException("source", source, "Periphery: Value does not fit.");
			}
			if ((uint)((int)activeLowSignal << 2) > 4) {
				throw new ArgumentOutOfRangeException("activeLowSignal", activeLowSignal, "Periphery: Value does not fit.");
			}
			if ((uint)((int)mode << 4) > 240) {
				throw new ArgumentOutOfRangeException("mode", mode, "Periphery: Value does not fit.");
			}
			if ((uint)(downsampling << 16) > 4294901760) {
				throw new ArgumentOutOfRangeException("downsampling", downsampling, "Periphery: Value does not fit.");
			}
			rawValue = (uint)(enable ? 1 : 0) + ((uint)(int)source << 1) + ((uint)(int)activeLowSignal << 2) + ((uint)(int)mode << 4) + ((uint)downsampling << 16);
		}
		#endregion

		#region Properties

		/// <summary>
		/// enable.
		///     
		///             enables the drive's pulse train logic.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Enable {
			get {
				return (rawValue & (uint)1) == 1;
			}
			set {
				rawValue = (uint)((rawValue & 18446744073709551614UL) + (uint)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// source.
		///     
		///             selects the signal to be sampled.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PulseTrainSource Source {
			get {
				return (PulseTrainSource)((rawValue & (uint)2) >> 1);
			}
			set {
				if ((uint)((int)value << 1) > 2) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				rawValue = (uint)((rawValue & 18446744073709551613UL) + (uint)((int)value << 1));
			}
		}

		/// <summary>
		/// active-low-signal.
		///     
		///             if enabled the incoming signal will be inverted before being processed.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PulseTrainActiveLowSignal ActiveLowSignal {
			get {
				return (PulseTrainActiveLowSignal)((rawValue & (uint)4) >> 2);
			}
			set {
				if ((uint)((int)value << 2) > 4) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				rawValue = (uint)((rawValue & 18446744073709551611UL) + (uint)((int)value << 2));
			}
		}

		/// <summary>
		/// mode.
		///     
		///             selects the edge that is processed.
		///             
		///             Example: To use a pulse train pos. A as source, pos-A as active-low signal and falling edge as mode set the
		///             following bits:
		///             Bit..: 9 8 7 6 5 4 3 2 1 0
		///             Value: 0 0 1 1 0 1 0 1 0 1
		///             Source: ^       ^
		///             Active-Low: ^       ^
		///             Mode: ^     ^
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PulseTrainMode Mode {
			get {
				return (PulseTrainMode)((rawValue & (uint)240) >> 4);
			}
			set {
				if ((uint)((int)value << 4) > 240) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				rawValue = (uint)((rawValue & 18446744073709551375UL) + (uint)((int)value << 4));
			}
		}

		/// <summary>
		/// downsampling.
		///     
		///             the downsampling is only affected by enabled and changes due to a change in source, it shall not override the
		///             downsampling if enable is 1 prior to this change.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public ushort Downsampling {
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
		public static bool operator ==(PulseTrainConfiguration v1, PulseTrainConfiguration v2) {
			return v1.Equals(v2);
		}

		/// <summary>
		/// Check inequality.
		/// </summary>
		/// <param name="v1">First value.</param>
		/// <param name="v2">Second value.</param>
		/// <returns>True if no equal.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(PulseTrainConfiguration v1, PulseTrainConfiguration v2) {
			return !v1.Equals(v2);
		}

		/// <summary>
		/// Cast uint32 to periphery data type.
		/// </summary>
		/// <param name="value">uint32.</param>
		/// <returns>Data type.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator PulseTrainConfiguration(uint value) {
			return new PulseTrainConfiguration(value);
		}

		/// <summary>
		/// Cast periphery data type to uint32.
		/// </summary>
		/// <param name="value">Data type.</param>
		/// <returns>uint32.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(PulseTrainConfiguration value) {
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
		public static PulseTrainConfiguration ToPulseTrainConfiguration(uint value) {
			return new PulseTrainConfiguration(value);
		}

		/// <summary>
		/// Cast periphery data type to uint32.
		/// </summary>
		/// <param name="value">Data type.</param>
		/// <returns>uint32.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(PulseTrainConfiguration value) {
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
		public bool Equals(PulseTrainConfiguration other) {
			return rawValue == other.rawValue;
		}

		/// <summary>
		/// Check equality.
		/// </summary>
		/// <param name="obj">Value to check.</param>
		/// <returns>True if equal.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is PulseTrainConfiguration)) {
				return false;
			}
			return rawValue == ((PulseTrainConfiguration)obj).rawValue;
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
	public class PeripheryReadonlyPulseTrainConfiguration : PeripheryUInt {

		/// <summary>
		/// Encapsulates register 0x13 and provides the ability to change the pulse train configuration of the drive.
		/// </summary>
		/// <param name="device">Peripheral device.</param>
		/// <param name="name">Register name.</param>
		/// <param name="description">Register description.</param>
		/// <param name="access">Access.</param>
		/// <param name="address">Address.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		internal PeripheryReadonlyPulseTrainConfiguration(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}

		/// <summary>
		/// Reads peripheral value.
		/// </summary>
		/// <returns>Value</returns>
		public PulseTrainConfiguration ReadValue() {
			return (PulseTrainConfiguration)base.ReadValue();
		}
	}

	/// <summary>
	/// Register class.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryPulseTrainConfiguration: PeripheryReadonlyPulseTrainConfiguration {

		/// <summary>
		/// Encapsulates register 0x13 and provides the ability to change the pulse train configuration of the drive.
		/// </summary>
		/// <param name="device">Peripheral device.</param>
		/// <param name="name">Register name.</param>
		/// <param name="description">Register description.</param>
		/// <param name="access">Access.</param>
		/// <param name="address">Address.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		internal PeripheryPulseTrainConfiguration(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, access, address) {
		}

		/// <summary>
		/// Write value.
		/// </summary>
		/// <param name="value">Value.</param>
		public void WriteValue(PulseTrainConfiguration value) {
			base.WriteValue((uint)value);
		}
	}
}
