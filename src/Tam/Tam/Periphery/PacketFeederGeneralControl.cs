using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using static System.Globalization.CultureInfo;

namespace Melbenex.Tam.Periphery
{
	/// <summary> Many packet feeder settings. </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryPacketFeederGeneralControl : PeripheryReadonlyPacketFeederGeneralControl
	{
		internal PeripheryPacketFeederGeneralControl(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(PacketFeederGeneralControl value)
		{
			base.WriteValue((UInt32)value);
		}
	}

	/// <summary>
	/// Read-only version of <see cref="PeripheryPacketFeederGeneralControl" />
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyPacketFeederGeneralControl : PeripheryUInt
	{
		internal PeripheryReadonlyPacketFeederGeneralControl(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public new PacketFeederGeneralControl ReadValue()
		{
			return (PacketFeederGeneralControl)base.ReadValue();
		}
	}

	/// <summary> Many packet feeder settings. </summary>
	public struct PacketFeederGeneralControl
	{
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private UInt32 rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal PacketFeederGeneralControl(UInt32 rawValue)
		{
			this.rawValue = rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PacketFeederGeneralControl(PacketFeederActivities activity, Boolean clearFifoError)
		{
			if ((UInt32)activity > 15UL)
			    throw new ArgumentOutOfRangeException(nameof(activity), activity, "Periphery: Value does not fit.");

			rawValue = (UInt32)activity + ((clearFifoError ? 1U : 0U) << 5);
		}

		/// <summary> Read-write 0..3 Activity of the Packet feeder. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PacketFeederActivities Activity
		{
			get
			{
				const UInt32 fieldMask = 0x0000000f;
				return (PacketFeederActivities)(rawValue & fieldMask);
			}
			set
			{
				if ((UInt32)value > 15UL)
				    throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				const UInt32 fieldMask = 0x0000000f;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + (UInt32)value);
			}
		}

		/// <summary> Read-write 5..5 Writing '1' to this bit will clear a packet feeder FIFO error bit. </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public Boolean ClearFifoError
		{
			get
			{
				const UInt32 fieldMask = 0x00000020;
				const Int32 shift = 5;
				return (rawValue & fieldMask) >> shift == 1;
			}
			set
			{
				const UInt32 fieldMask = 0x00000020;
				const Int32 shift = 5;
				rawValue = (UInt32)((unchecked((UInt64)rawValue) & ~(UInt64)fieldMask) + (unchecked((UInt64)(value ? 1 : 0)) << shift));
			}
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static Boolean operator ==(PacketFeederGeneralControl v1, PacketFeederGeneralControl v2)
		{
			return v1.Equals(v2);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static Boolean operator !=(PacketFeederGeneralControl v1, PacketFeederGeneralControl v2)
		{
			return !v1.Equals(v2);
		}

		/// <summary> Implicitly converts an unsigned integer to an <see cref="PacketFeederGeneralControl" />. </summary>
		/// <param name="value">The value.</param>
		/// <returns>The <see cref="PacketFeederGeneralControl" /> with the raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator PacketFeederGeneralControl(UInt32 value)
		{
			return new PacketFeederGeneralControl(value);
		}

		/// <summary> Implicitly converts an <see cref="PacketFeederGeneralControl" /> to an unsigned integer. </summary>
		/// <param name="value">The value.</param>
		/// <returns>The raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator UInt32(PacketFeederGeneralControl value)
		{
			return value.rawValue;
		}

		/// <summary> Converts the raw value to an <see cref="PacketFeederGeneralControl" />. </summary>
		/// <param name="value">The unsigned integer.</param>
		/// <returns>The packet feeder general control.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static PacketFeederGeneralControl ToPacketFeederGeneralControl(UInt32 value)
		{
			return new PacketFeederGeneralControl(value);
		}

		/// <summary> Converts the <see cref="PacketFeederGeneralControl" /> to an unsigned integer. </summary>
		/// <param name="value">The packet feeder general control.</param>
		/// <returns>The raw value.</returns>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static UInt32 ToUint32(PacketFeederGeneralControl value)
		{
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public Boolean Equals(PacketFeederGeneralControl other)
		{
			return rawValue == other.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override Boolean Equals(Object obj)
		{
			return obj is PacketFeederGeneralControl && rawValue == ((PacketFeederGeneralControl)obj).rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override Int32 GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
}
