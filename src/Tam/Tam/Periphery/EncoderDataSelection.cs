using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using static System.Globalization.CultureInfo;

namespace Melbenex.Tam.Periphery
{
	/// <summary> Selects the source of position values (raw format). </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryEncoderDataSelection : PeripheryReadonlyEncoderDataSelection
	{
		internal PeripheryEncoderDataSelection(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(EncoderDataSelection value)
		{
			base.WriteValue((UInt32)value);
		}
	}

	/// <summary>
	/// Read-only version of <see cref="PeripheryEncoderDataSelection" />
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyEncoderDataSelection : PeripheryUInt
	{
		internal PeripheryReadonlyEncoderDataSelection(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public new EncoderDataSelection ReadValue()
		{
			return (EncoderDataSelection)base.ReadValue();
		}
	}

	/// <summary> Selects the source of position values (raw format). </summary>
	public struct EncoderDataSelection
	{
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private UInt32 rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal EncoderDataSelection(UInt32 rawValue)
		{
			this.rawValue = rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public EncoderDataSelection(Boolean position1Analog, Boolean unfiltered)
		{
			rawValue = (UInt32)(((position1Analog ? 1 : 0) << 1) + ((unfiltered ? 1 : 0) << 2));
		}

		/// <summary> Read-write 1..1 Selects the source of Position 1. When this bit id clear, Position 1 is from Encoder 1 or 2. When the bit is set, Position 1 is from Encoder A1 using the R mask configured in the Encoder A Communication Register. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public Boolean Position1Analog
		{
			get
			{
				const UInt32 fieldMask = 0x00000002;
				const Int32 shift = 1;
				return (rawValue & fieldMask) >> shift == 1;
			}
			set
			{
				const UInt32 fieldMask = 0x00000002;
				const Int32 shift = 1;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + (unchecked((UInt64)(value ? 1 : 0)) << shift));
			}
		}

		/// <summary> Read-write 2..2 When set, use the unfiltered position instead of the default one </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public Boolean Unfiltered
		{
			get
			{
				const UInt32 fieldMask = 0x00000004;
				const Int32 shift = 2;
				return (rawValue & fieldMask) >> shift == 1;
			}
			set
			{
				const UInt32 fieldMask = 0x00000004;
				const Int32 shift = 2;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + (unchecked((UInt64)(value ? 1 : 0)) << shift));
			}
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static Boolean operator ==(EncoderDataSelection v1, EncoderDataSelection v2)
		{
			return v1.Equals(v2);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static Boolean operator !=(EncoderDataSelection v1, EncoderDataSelection v2)
		{
			return !v1.Equals(v2);
		}

		/// <summary> Implicitly converts an unsigned integer to an <see cref="EncoderDataSelection" />. </summary>
		/// <param name="value">The value.</param>
		/// <returns>The <see cref="EncoderDataSelection" /> with the raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator EncoderDataSelection(UInt32 value)
		{
			return new EncoderDataSelection(value);
		}

		/// <summary> Implicitly converts an <see cref="EncoderDataSelection" /> to an unsigned integer. </summary>
		/// <param name="value">The value.</param>
		/// <returns>The raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator UInt32(EncoderDataSelection value)
		{
			return value.rawValue;
		}

		/// <summary> Converts the raw value to an <see cref="EncoderDataSelection" />. </summary>
		/// <param name="value">The unsigned integer.</param>
		/// <returns>The encoder data selection.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static EncoderDataSelection ToEncoderDataSelection(UInt32 value)
		{
			return new EncoderDataSelection(value);
		}

		/// <summary> Converts the <see cref="EncoderDataSelection" /> to an unsigned integer. </summary>
		/// <param name="value">The encoder data selection.</param>
		/// <returns>The raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static UInt32 ToUint32(EncoderDataSelection value)
		{
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public Boolean Equals(EncoderDataSelection other)
		{
			return rawValue == other.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override Boolean Equals(Object obj)
		{
			return obj is EncoderDataSelection && rawValue == ((EncoderDataSelection)obj).rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override Int32 GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
}
