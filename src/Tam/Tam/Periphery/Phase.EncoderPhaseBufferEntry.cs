using System;
using System.CodeDom.Compiler;
using Melbenex;
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Periphery register.
	/// </summary>
	public struct EncoderPhaseBufferEntry {

		#region Fields
		/// <summary>
		/// Rawvalue.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly uint rawValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Encapsulates ranges 0x1a-0x51 and provides the ability to read encoder phase buffer entries.
		/// </summary>
		/// <param name="rawValue">Raw value.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderPhaseBufferEntry(uint rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Encapsulates ranges 0x1a-0x51 and provides the ability to read encoder phase buffer entries.
		/// </summary>
		/// <param name="a">Encoder phase a.</param>
		/// <param name="b">Encoder phase b.</param>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderPhaseBufferEntry(short a, short b) {
			if ((uint)(ushort)a > 65535) {
				throw new ArgumentOutOfRangeException("a", a, "Periphery: Value does not fit.");
			}
			if ((uint)(b << 16) > 4294901760) {
				throw new ArgumentOutOfRangeException("b", b, "Periphery: Value does not fit.");
			}
			rawValue = (uint)((ushort)a + (b << 16));
		}
		#endregion

		#region Properties

		/// <summary>
		/// Encoder phase A.
		///     
		///             This value represent the low word of an encoder phase buffer entry
		///             and can be used for a spot check if no encoder phase buffer has been
		///             initialized prior.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public short A {
			get {
				return (short)(rawValue & (uint)65535);
			}
		}

		/// <summary>
		/// Encoder phase B.
		///     
		///             This value represent the high word of an encoder phase buffer entry
		///             and can be used for a spot check if no encoder phase buffer has been
		///             initialized prior.
		///             
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public short B {
			get {
				return (short)((rawValue & (uint)4294901760) >> 16);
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
		public static bool operator ==(EncoderPhaseBufferEntry v1, EncoderPhaseBufferEntry v2) {
			return v1.Equals(v2);
		}

		/// <summary>
		/// Check inequality.
		/// </summary>
		/// <param name="v1">First value.</param>
		/// <param name="v2">Second value.</param>
		/// <returns>True if no equal.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(EncoderPhaseBufferEntry v1, EncoderPhaseBufferEntry v2) {
			return !v1.Equals(v2);
		}

		/// <summary>
		/// Cast uint32 to periphery data type.
		/// </summary>
		/// <param name="value">uint32.</param>
		/// <returns>Data type.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderPhaseBufferEntry(uint value) {
			return new EncoderPhaseBufferEntry(value);
		}

		/// <summary>
		/// Cast periphery data type to uint32.
		/// </summary>
		/// <param name="value">Data type.</param>
		/// <returns>uint32.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(EncoderPhaseBufferEntry value) {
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
		public static EncoderPhaseBufferEntry ToEncoderPhaseBufferEntry(uint value) {
			return new EncoderPhaseBufferEntry(value);
		}

		/// <summary>
		/// Cast periphery data type to uint32.
		/// </summary>
		/// <param name="value">Data type.</param>
		/// <returns>uint32.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(EncoderPhaseBufferEntry value) {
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
		public bool Equals(EncoderPhaseBufferEntry other) {
			return rawValue == other.rawValue;
		}

		/// <summary>
		/// Check equality.
		/// </summary>
		/// <param name="obj">Value to check.</param>
		/// <returns>True if equal.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is EncoderPhaseBufferEntry)) {
				return false;
			}
			return rawValue == ((EncoderPhaseBufferEntry)obj).rawValue;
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
	public class PeripheryReadonlyEncoderPhaseBufferEntry: PeripheryUInt {

		/// <summary>
		/// Encapsulates ranges 0x1a-0x51 and provides the ability to read encoder phase buffer entries.
		/// </summary>
		/// <param name="device">Peripheral device.</param>
		/// <param name="name">Register name.</param>
		/// <param name="description">Register description.</param>
		/// <param name="access">Access.</param>
		/// <param name="address">Address.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		internal PeripheryReadonlyEncoderPhaseBufferEntry(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}

		/// <summary>
		/// Reads peripheral value.
		/// </summary>
		/// <returns>Value</returns>
		public EncoderPhaseBufferEntry ReadValue() {
			return (EncoderPhaseBufferEntry)base.ReadValue();
		}
	}
}
