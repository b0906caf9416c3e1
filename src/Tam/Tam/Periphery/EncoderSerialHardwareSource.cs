using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.CodeDom.Compiler;
using static System.Globalization.CultureInfo;

namespace Melbenex.Tam.Periphery
{
	/// <summary> Selects the source raw value for the serial output and the mode of the digital encoder 1 frequency doubler. Values are only considered during startup. </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryEncoderSerialHardwareSource : PeripheryReadonlyEncoderSerialHardwareSource
	{
		internal PeripheryEncoderSerialHardwareSource(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(EncoderSerialHardwareSource value)
		{
			base.WriteValue((UInt32)value);
		}
	}

	/// <summary>
	/// Read-only version of <see cref="PeripheryEncoderSerialHardwareSource" />
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderSerialHardwareSource : PeripheryUInt
	{
		internal PeripheryReadonlyEncoderSerialHardwareSource(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public new EncoderSerialHardwareSource ReadValue()
		{
			return (EncoderSerialHardwareSource)base.ReadValue();
		}
	}

	/// <summary> Selects the source raw value for the serial output and the mode of the digital encoder 1 frequency doubler. Values are only considered during startup. </summary>
	public struct EncoderSerialHardwareSource
	{
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private UInt32 rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderSerialHardwareSource(UInt32 rawValue)
		{
			this.rawValue = rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderSerialHardwareSource(SerialEncoderSource serialSource, DigitalEncoderCounter digitalCounterType)
		{
			if ((UInt32)serialSource > 1UL)
			    throw new ArgumentOutOfRangeException(nameof(serialSource), serialSource, "Periphery: Value does not fit.");
			if ((UInt32)digitalCounterType << 1 > 2UL)
			    throw new ArgumentOutOfRangeException(nameof(digitalCounterType), digitalCounterType, "Periphery: Value does not fit.");

			rawValue = (UInt32)serialSource + ((UInt32)digitalCounterType << 1);
		}

		/// <summary> Read-write 0..0 Selects the serial data source. The value either DPSRAM, Absolute 1, Absolute 2 or the Encoder Modulo Position. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public SerialEncoderSource SerialSource
		{
			get
			{
				const UInt32 fieldMask = 0x00000001;
				return (SerialEncoderSource)(rawValue & fieldMask);
			}
			set
			{
				if ((UInt32)value > 1UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00000001;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + (UInt32)value);
			}
		}

		/// <summary> Read-write 1..1 Selects the calculation mode of the digital encoder 1 frequency doubler. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public DigitalEncoderCounter DigitalCounterType
		{
			get
			{
				const UInt32 fieldMask = 0x00000002;
				const Int32 shift = 1;
				return (DigitalEncoderCounter)((rawValue & fieldMask) >> shift);
			}
			set
			{
				if ((UInt32)value << 1 > 2UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x00000002;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + ((UInt32)value << 1));
			}
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static Boolean operator ==(EncoderSerialHardwareSource v1, EncoderSerialHardwareSource v2)
		{
			return v1.Equals(v2);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static Boolean operator !=(EncoderSerialHardwareSource v1, EncoderSerialHardwareSource v2)
		{
			return !v1.Equals(v2);
		}

		/// <summary> Implicitly converts an unsigned integer to an <see cref="EncoderSerialHardwareSource" />. </summary>
		/// <param name="value">The value.</param>
		/// <returns>The <see cref="EncoderSerialHardwareSource" /> with the raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderSerialHardwareSource(UInt32 value)
		{
			return new EncoderSerialHardwareSource(value);
		}

		/// <summary> Implicitly converts an <see cref="EncoderSerialHardwareSource" /> to an unsigned integer. </summary>
		/// <param name="value">The value.</param>
		/// <returns>The raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator UInt32(EncoderSerialHardwareSource value)
		{
			return value.rawValue;
		}

		/// <summary> Converts the raw value to an <see cref="EncoderSerialHardwareSource" />. </summary>
		/// <param name="value">The unsigned integer.</param>
		/// <returns>The encoder serial hardware source.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static EncoderSerialHardwareSource ToEncoderSerialHardwareSource(UInt32 value)
		{
			return new EncoderSerialHardwareSource(value);
		}

		/// <summary> Converts the <see cref="EncoderSerialHardwareSource" /> to an unsigned integer. </summary>
		/// <param name="value">The encoder serial hardware source.</param>
		/// <returns>The raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static UInt32 ToUint32(EncoderSerialHardwareSource value)
		{
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public Boolean Equals(EncoderSerialHardwareSource other)
		{
			return rawValue == other.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override Boolean Equals(Object obj)
		{
			return obj is EncoderSerialHardwareSource && rawValue == ((EncoderSerialHardwareSource)obj).rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override Int32 GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
}
