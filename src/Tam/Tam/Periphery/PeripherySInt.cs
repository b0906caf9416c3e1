using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Signed integer periphery register of n-bits where 2&lt;=n&lt;=32.
	/// </summary>
	/// <seealso cref="PeripheryReadonlySInt" />
	/// <seealso cref="IPeripheryRegister" />
    public class PeripherySInt : PeripheryReadonlySInt, IPeripheryInt, IPeripherySingle
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="PeripherySInt" /> class.
		/// </summary>
		/// <param name="device">The periphery device.</param>
		/// <param name="name">The name.</param>
		/// <param name="description">The description.</param>
		/// <param name="unit">The unit.</param>
		/// <param name="access">The access.</param>
		/// <param name="address">The address.</param>
		/// <param name="width">The width in number of bits. 2&lt;=<paramref name="width"/>&lt;=32.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">The <paramref name="width"/> is not in the range 2..32.</exception>
		public PeripherySInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width)
			: base(device, name, description, unit, access, address, width)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PeripherySInt" /> class.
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
        public PeripherySInt(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale)
			: base(device, name, description, unit, access, address, width, offset, scale)
    	{
    	}

		/// <summary>
		/// Writes the value to the register. Writes to the device.
		/// </summary>
		/// <param name="value"></param>
		public void WriteValue(int value)
		{
			// The value is placed into a signed value of Width bits; what happens when it does not
			// fit in Width bits is decided by TamSInt.
			var bits = new TamSInt(Width) { AsInt32 = value };
			base.WriteValue(bits.BitData);
		}

		/// <summary>
		/// Converts <paramref name="scaledValue"/> to an unscaled value and writes that value
		/// to the register. Writes to the device.
		/// </summary>
		/// <param name="scaledValue">The scaled value.</param>
		public void WriteValue(float scaledValue)
		{
			// Inverts unscaledValue = value * scale + offset as written here: the scaled value is
			// divided by Scale first and Offset is then subtracted. For example, scale 0.5 and
			// offset 0 turn 10.0 into 20. The result is rounded with Math.Round, so halves round
			// to even: 2.5 becomes 2.
			var bits = new TamSInt(Width) { AsInt32 = (int)Math.Round(scaledValue / Scale - Offset) };
			base.WriteValue(bits.BitData);
		}
	}
}
