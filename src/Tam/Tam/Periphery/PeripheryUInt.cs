using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// uint periphery register.
	/// </summary>
	public class PeripheryUInt : PeripheryReadonlyUInt, IPeripherySingle
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="PeripheryUInt"/> class.
		/// </summary>
		/// <param name="device">The periphery device.</param>
		/// <param name="name">The name.</param>
		/// <param name="description">The description.</param>
		/// <param name="unit">The unit.</param>
		/// <param name="access">The access.</param>
		/// <param name="address">The address.</param>
		/// <param name="width">The width in number of bits. 2&lt;=<paramref name="width"/>&lt;=32.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">The <paramref name="width"/> is not in the range 2..32.</exception>
		public PeripheryUInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width)
			: base(device, name, description, unit, access, address, width)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PeripheryUInt"/> class.
		/// </summary>
		/// <param name="device">The periphery device.</param>
		/// <param name="name">The name.</param>
		/// <param name="description">The description.</param>
		/// <param name="unit">The unit.</param>
		/// <param name="access">The access.</param>
		/// <param name="address">The address.</param>
		/// <param name="width">The width in number of bits. 2&lt;=<paramref name="width"/>&lt;=32.</param>
		/// <param name="offset">The offset pertaining to unscaling the register value.</param>
		/// <param name="scale">The scale pertaining to unscaling the register value.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The <paramref name="width" /> is not in the range 2..32.
		/// </exception>
		/// <remarks>
		/// The unscaled value is calculated as:
		/// <code>
		/// unscaledValue = value * scale + offset
		/// </code>
		/// </remarks>
		public PeripheryUInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale)
			: base(device, name, description, unit, access, address, width, offset, scale)
    	{
    	}

		/// <summary>
		/// Writes the value to the register. Writes to the device.
		/// </summary>
		/// <param name="value"></param>
		public void WriteValue(uint value)
		{
			var bits = new TamUInt(Width) {AsUInt32 = value};
			base.WriteValue(bits.BitData);
		}

		/// <summary>
		/// Converts <paramref name="scaledValue"/> to an unscaled value and writes that value
		/// to the register. Writes to the device.
		/// </summary>
		/// <param name="scaledValue">The scaled value.</param>
		public void WriteValue(float scaledValue)
		{
			// Same inversion as the signed register. A negative result, or one above
			// uint.MaxValue, is cast to uint unchecked and does not come out as the requested
			// value, so only non-negative scaled results are meaningful here.
			var bits = new TamUInt(Width) { AsUInt32 = (uint)Math.Round(scaledValue / Scale - Offset) };
			base.WriteValue(bits.BitData);
		}
	}
}
