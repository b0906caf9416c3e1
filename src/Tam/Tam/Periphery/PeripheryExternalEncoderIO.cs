using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using static System.Globalization.CultureInfo;

namespace Melbenex.Tam.Periphery
{
	/// <summary> Control Write and Ack, read RDECODE and ADR[9..0]. </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryExternalEncoderIO : PeripheryReadonlyExternalEncoderIO
	{
		internal PeripheryExternalEncoderIO(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(ExternalEncoderIO value)
		{
			base.WriteValue((UInt32)value);
		}
	}

	/// <summary>
	/// Read-only version of <see cref="PeripheryExternalEncoderIO" />
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyExternalEncoderIO : PeripheryUInt
	{
		internal PeripheryReadonlyExternalEncoderIO(PeripheryDevice device, String name, String description, PeripheryAccess access, UInt32 address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public new ExternalEncoderIO ReadValue()
		{
			return (ExternalEncoderIO)(Int32)base.ReadValue();
		}
	}

}
