using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.CodeDom.Compiler;
using static System.Globalization.CultureInfo;

namespace Melbenex.Tam.Periphery
{
	/// <summary> General encoder control. </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryEncoderGeneralConfiguration : PeripheryReadonlyEncoderGeneralConfiguration
	{
		internal PeripheryEncoderGeneralConfiguration(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(EncoderGeneralConfiguration value)
		{
			base.WriteValue((UInt32)value);
		}
	}

	/// <summary>
	/// Read-only version of <see cref="PeripheryEncoderGeneralConfiguration" />
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderGeneralConfiguration : PeripheryUInt
	{
		internal PeripheryReadonlyEncoderGeneralConfiguration(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public new EncoderGeneralConfiguration ReadValue()
		{
			return (EncoderGeneralConfiguration)base.ReadValue();
		}
	}

	/// <summary> General encoder control. </summary>
	public struct EncoderGeneralConfiguration
	{
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private UInt32 rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderGeneralConfiguration(UInt32 rawValue)
		{
			this.rawValue = rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderGeneralConfiguration(DigitalEncoder1Source digital1Source, AnalogEncoderSource analogSource, AutoCalibrationState c1AutoCalibration, AutoCalibrationState c2AutoCalibration, AutoCalibrationState a11AutoCalibration, AutoCalibrationState a12AutoCalibration, AutoCalibrationState a21AutoCalibration, AutoCalibrationState a22AutoCalibration, AutoCalibrationPhaseSource phaseASource, AutoCalibrationPhaseSource phaseBSource, AutoCalibrationSampling calibrationSampling)
		{
			if ((UInt32)digital1Source > 1UL)
			    throw new ArgumentOutOfRangeException(nameof(digital1Source), digital1Source, "Periphery: Value does not fit.");
			if ((UInt32)analogSource << 2 > 4UL)
			    throw new ArgumentOutOfRangeException(nameof(analogSource), analogSource, "Periphery: Value does not fit.");
			if ((UInt32)c1AutoCalibration << 4 > 48UL)
			    throw new ArgumentOutOfRangeException(nameof(c1AutoCalibration), c1AutoCalibration, "Periphery: Value does not fit.");
			if ((UInt32)c2AutoCalibration << 6 > 192UL)
			    throw new ArgumentOutOfRangeException(nameof(c2AutoCalibration), c2AutoCalibration, "Periphery: Value does not fit.");
			if ((UInt32)a11AutoCalibration << 8 > 768UL)
			    throw new ArgumentOutOfRangeException(nameof(a11AutoCalibration), a11AutoCalibration, "Periphery: Value does not fit.");
			if ((UInt32)a12AutoCalibration << 10 > 3072UL)
			    throw new ArgumentOutOfRangeException(nameof(a12AutoCalibration), a12AutoCalibration, "Periphery: Value does not fit.");
			if ((UInt32)a21AutoCalibration << 12 > 12288UL)
			    throw new ArgumentOutOfRangeException(nameof(a21AutoCalibration), a21AutoCalibration, "Periphery: Value does not fit.");
			if ((UInt32)a22AutoCalibration << 14 > 49152UL)
			    throw new ArgumentOutOfRangeException(nameof(a22AutoCalibration), a22AutoCalibration, "Periphery: Value does not fit.");
			if ((UInt32)phaseASource << 16 > 458752UL)
			    throw new ArgumentOutOfRangeException(nameof(phaseASource), phaseASource, "Periphery: Value does not fit.");
			if ((UInt32)phaseBSource << 20 > 7340032UL)
			    throw new ArgumentOutOfRangeException(nameof(phaseBSource), phaseBSource, "Periphery: Value does not fit.");
			if ((UInt32)calibrationSampling << 24 > 16777216UL)
			    throw new ArgumentOutOfRangeException(nameof(calibrationSampling), calibrationSampling, "Periphery: Value does not fit.");

			rawValue = (UInt32)digital1Source + ((UInt32)analogSource << 2) + ((UInt32)c1AutoCalibration << 4) + ((UInt32)c2AutoCalibration << 6) + ((UInt32)a11AutoCalibration << 8) + ((UInt32)a12AutoCalibration << 10) + ((UInt32)a21AutoCalibration << 12) + ((UInt32)a22AutoCalibration << 14) + ((UInt32)phaseASource << 16) + ((UInt32)phaseBSource << 20) + ((UInt32)calibrationSampling << 24);
		}

		/// <summary> Read-write 0..0 Configures the component connected to ENCODER_1. NoYes = Alternative Encoder </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public DigitalEncoder1Source Digital1Source
		{
			get
			{
				const UInt32 fieldMask = 0x00000001;
				return (DigitalEncoder1Source)(rawValue & fieldMask);
			}
			set
			{
				if ((UInt32)value > 1UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00000001;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + (UInt32)value);
			}
		}

		/// <summary> Read-write 2..2 Configures the analog encoders. NoYesInterpolation of A1 = 1, A2 = -1 </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AnalogEncoderSource AnalogSource
		{
			get
			{
				const UInt32 fieldMask = 0x00000004;
				const Int32 shift = 2;
				return (AnalogEncoderSource)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 2 > 4UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00000004;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 2));
			}
		}

		/// <summary> Read-write 4..5 ENCODER_1; Controls the auto calibration of the digital Encoder 1. No = normal operation, Yes = auto calibration will start at next power up. Values not flashed. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState C1AutoCalibration
		{
			get
			{
				const UInt32 fieldMask = 0x00000030;
				const Int32 shift = 4;
				return (AutoCalibrationState)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 4 > 48UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00000030;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 4));
			}
		}

		/// <summary> Read-write 6..7 ENCODER_2; For regular operation keep this to (none) or else the power stage will be disabled when power is restored! Controls the auto calibration of the digital Encoder 2. No = normal operation, Yes = auto calibration will start at next power up. Values not flashed. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState C2AutoCalibration
		{
			get
			{
				const UInt32 fieldMask = 0x000000c0;
				const Int32 shift = 6;
				return (AutoCalibrationState)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 6 > 192UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x000000c0;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 6));
			}
		}

		/// <summary> Read-write 8..9 Controls the auto calibration of analog Encoder 1 first encoder. No = normal operation, Yes = auto calibration will start at next power up. Values not flashed. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState A11AutoCalibration
		{
			get
			{
				const UInt32 fieldMask = 0x00000300;
				const Int32 shift = 8;
				return (AutoCalibrationState)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 8 > 768UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00000300;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 8));
			}
		}

		/// <summary> Read-write 10..11 Controls the auto calibration of analog Encoder 1 second encoder. No = normal operation, Yes = auto calibration will start at next power up. Values not flashed. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState A12AutoCalibration
		{
			get
			{
				const UInt32 fieldMask = 0x00000c00;
				const Int32 shift = 10;
				return (AutoCalibrationState)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 10 > 3072UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00000c00;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 10));
			}
		}

		/// <summary> Read-write 12..13 ENCODER_A; Controls the auto calibration of analog Encoder 2 first encoder. No = normal operation, Yes = auto calibration will start at next power up. Values not flashed. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState A21AutoCalibration
		{
			get
			{
				const UInt32 fieldMask = 0x00003000;
				const Int32 shift = 12;
				return (AutoCalibrationState)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 12 > 12288UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00003000;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 12));
			}
		}

		/// <summary> Read-write 14..15 ENCODER_A; For regular operation keep this to (none) or else the power stage will be disabled when power is restored! Controls the auto calibration of analog Encoder 2 second encoder. No = normal operation, Yes = auto calibration will start at next power up. Values not flashed. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationState A22AutoCalibration
		{
			get
			{
				const UInt32 fieldMask = 0x0000c000;
				const Int32 shift = 14;
				return (AutoCalibrationState)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 14 > 49152UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x0000c000;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 14));
			}
		}

		/// <summary> Read-write 16..18 ENCODER_1; Configures the A phase of ENCODER_1. Values not flashed. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationPhaseSource PhaseASource
		{
			get
			{
				const UInt32 fieldMask = 0x00070000;
				const Int32 shift = 16;
				return (AutoCalibrationPhaseSource)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 16 > 458752UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00070000;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 16));
			}
		}

		/// <summary> Read-write 20..22 ENCODER_1; Configures the B phase of ENCODER_1. Values not flashed. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationPhaseSource PhaseBSource
		{
			get
			{
				const UInt32 fieldMask = 0x00700000;
				const Int32 shift = 20;
				return (AutoCalibrationPhaseSource)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 20 > 7340032UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00700000;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 20));
			}
		}

		/// <summary> Read-write 24..24 Controls the analog encoders auto zeroing sampling. ContinuousManually </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AutoCalibrationSampling CalibrationSampling
		{
			get
			{
				const UInt32 fieldMask = 0x01000000;
				const Int32 shift = 24;
				return (AutoCalibrationSampling)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 24 > 16777216UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x01000000;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 24));
			}
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static Boolean operator ==(EncoderGeneralConfiguration v1, EncoderGeneralConfiguration v2)
		{
			return v1.Equals(v2);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static Boolean operator !=(EncoderGeneralConfiguration v1, EncoderGeneralConfiguration v2)
		{
			return !v1.Equals(v2);
		}

		/// <summary> Implicitly converts an unsigned integer to an <see cref="EncoderGeneralConfiguration" />. </summary>
		/// <param name="value">The value.</param>
		/// <returns>The <see cref="EncoderGeneralConfiguration" /> with the raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderGeneralConfiguration(UInt32 value)
		{
			return new EncoderGeneralConfiguration(value);
		}

		/// <summary> Implicitly converts an <see cref="EncoderGeneralConfiguration" /> to an unsigned integer. </summary>
		/// <param name="value">The value.</param>
		/// <returns>The raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator UInt32(EncoderGeneralConfiguration value)
		{
			return value.rawValue;
		}

		/// <summary> Converts the raw value to an <see cref="EncoderGeneralConfiguration" />. </summary>
		/// <param name="value">The unsigned integer.</param>
		/// <returns>The general encoder control.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static EncoderGeneralConfiguration ToEncoderGeneralConfiguration(UInt32 value)
		{
			return new EncoderGeneralConfiguration(value);
		}

		/// <summary> Converts the <see cref="EncoderGeneralConfiguration" /> to an unsigned integer. </summary>
		/// <param name="value">The general encoder control.</param>
		/// <returns>The raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static UInt32 ToUint32(EncoderGeneralConfiguration value)
		{
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public Boolean Equals(EncoderGeneralConfiguration other)
		{
			return rawValue == other.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override Boolean Equals(Object obj)
		{
			return obj is EncoderGeneralConfiguration && rawValue == ((EncoderGeneralConfiguration)obj).rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override Int32 GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
}
