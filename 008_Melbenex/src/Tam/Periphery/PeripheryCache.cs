using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// A cache for periphery parameters.
	/// </summary>
	public sealed class PeripheryCache {
		/// <summary>
		/// Gets or sets the register.
		/// </summary>
		public PeripheryRegister Register { get; set; }

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public IConvertible Value { get; set; }

		/// <summary>
		/// Gets a value indicating whether the entry is the default, on a register of the null device.
		/// </summary>
		public bool IsDefault => Register.Device.Identification == PeripheryDeviceIdentification.None;

		/// <summary>
		/// Gets the periphery layout of the register.
		/// </summary>
		public PeripheryLayout Layout => Register.Device.Layout;
	}
}
