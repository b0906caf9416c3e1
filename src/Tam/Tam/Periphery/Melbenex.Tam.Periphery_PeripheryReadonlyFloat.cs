using System;
using System.CodeDom.Compiler;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Single precision floating point register, the value of which can be read from the memory of the firmware.
	/// </summary>
	public class PeripheryReadonlyFloat : PeripheryRegister, IPeripheryReadonlyFloat {
		/// <summary>
		/// Initializes a new instance of the <see cref="PeripheryReadonlyFloat"/> class.
		/// </summary>
		/// <param name="device">The <see cref="PeripheryDevice"/> containing the configuration register.</param>
		/// <param name="name">The hardware name of the configuration register.</param>
		/// <param name="description">The description of the configuration register.</param>
		/// <param name="unit">The physical unit's name.</param>
		/// <param name="access">The periphery register's access mode.</param>
		/// <param name="address">The firmware address of the periphery register.</param>
		/// <param name="width">The width of the register.</param>
		public PeripheryReadonlyFloat(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width) : base(device, name, description, unit, access, address) => Width = width;
		/// <summary>
		///   Initializes a new instance of the <see cref="PeripheryReadonlyFloat"/> class
		///   where <c>scaledValue</c> = (<c>rawValue</c> + <paramref name="offset"/>) * <paramref name="scale"/>.
		/// </summary>
		/// <param name="device">The <see cref="PeripheryDevice"/> containing the configuration register.</param>
		/// <param name="name">The hardware name of the configuration register.</param>
		/// <param name="description">The description of the configuration register.</param>
		/// <param name="unit">The physical unit's name.</param>
		/// <param name="access">The periphery register's access mode.</param>
		/// <param name="address">The firmware address of the periphery register.</param>
		/// <param name="width">The width of the register.</param>
		/// <param name="offset">An additive value applied to the raw value to compute the scaled value.</param>
		/// <param name="scale">The scaling factor applied to the raw value to compute the scaled value.</param>
		public PeripheryReadonlyFloat(PeripheryDevice device, string name, string description, string unit, PeripheryAccess access, uint address, byte width, float offset, float scale) : base(device, name, description, unit, access, address, offset, scale) => Width = width;
		/// <summary>
		/// Gets the width of the register in bits.
		/// </summary>
		public byte Width { get; }
		/// <summary>
		/// Gets the scaled value.
		/// </summary>
		public float ReadScaledValue() => Scale * (base.ReadValue().AsSingle + Offset);
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Reads the value of the periphery float register.
		/// </summary>
		/// <returns>The value that was read from the non-volatile memory of the firmware.</returns>
		/////////////////////////////////////////////////////////////////////
		public new float ReadValue() => base.ReadValue().AsSingle;
	}
}
