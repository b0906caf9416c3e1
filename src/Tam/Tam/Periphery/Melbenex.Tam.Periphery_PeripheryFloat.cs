using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Single precision floating point register, the value of which can be read from and written to the memory of the firmware.
	/// </summary>
	public class PeripheryFloat : PeripheryReadonlyFloat, IPeripherySingle {
		/// <summary>
		/// Initializes a new instance of the <see cref="PeripheryFloat"/> class.
		/// </summary>
		/// <param name="device">The <see cref="PeripheryDevice"/> containing the configuration register.</param>
		/// <param name="name">The hardware name of the configuration register.</param>
		/// <param name="description">The description of the configuration register.</param>
		/// <param name="unit">The physical unit's name.</param>
		/// <param name="access">The periphery register's access mode.</param>
		/// <param name="address">The firmware address of the periphery register.</param>
		/// <param name="width">The width of the register.</param>
		public PeripheryFloat(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width) : base(device, name, description, unit, access, address, width) { }
		/// <summary>
		///   Initializes a new instance of the <see cref="PeripheryFloat"/> class
		///   where <c>scaledValue</c> = (<c>rawValue</c> + <paramref name="offset"/>) * <paramref name="scale"/>.
		/// </summary>
		/// <param name="device">The device containing the configuration register.</param>
		/// <param name="name">The hardware name of the configuration register.</param>
		/// <param name="description">The description of the configuration register.</param>
		/// <param name="unit">The physical unit's name.</param>
		/// <param name="access">The periphery register's access mode.</param>
		/// <param name="address">The firmware address of the periphery register.</param>
		/// <param name="width">The width of the register.</param>
		/// <param name="offset">An additive value applied to the raw value to compute the scaled value.</param>
		/// <param name="scale">The scaling factor applied to the raw value to compute the scaled value.</param>
		public PeripheryFloat(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale) : base(device, name, description, unit, access, address, width, offset, scale) { }
		/// <summary>
		///   Writes the scaled value to the configuration value that is stored in the non-volatile memory of the firmware.
		/// </summary>
		/// <param name="scaledValue">The value to be written to the non-volatile memory. </param>
		/// <remarks>
		///   <para>
		///     The scaled value gets converted to the raw value by computing
		///     <c>scaledValue</c> / <c>scale</c> - <c>offset</c>.
		///     The raw values gets written to the configuration memory in the firmware.
		///   </para>
		/// </remarks>
		public void WriteValue(float scaledValue) {
			// Inverts the read formula Scale * (raw + Offset); for example, with Scale 0.5 and
			// Offset 10, a scaled value of 30 gives 30 / 0.5 - 10 = 50. A zero Scale yields an
			// infinite or NaN raw value.
			var rawValue = (Melbenex.TriaLink.TamValue32)(scaledValue / Scale - Offset);
			// The float's bit pattern is written as a 32-bit word, so the firmware receives IEEE
			// single bits rather than a rounded integer.
			base.WriteValue((Melbenex.TriaLink.TamValue32)rawValue.AsUInt32);
		}
	}
}
