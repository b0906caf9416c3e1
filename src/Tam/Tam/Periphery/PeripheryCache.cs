using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// A cache for periphery values.
	/// </summary>
	public sealed class PeripheryCache {
		/// <summary>
		/// Holds only registers whose runtime type is exactly PeripheryUInt, PeripherySInt or
		/// PeripheryFloat, as enforced by the setter below.
		/// </summary>
		private PeripheryRegister _register;
		/// <summary>
		/// Gets or sets the periphery register.
		/// </summary>
		/// <value>The addressed periphery register.</value>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentException"><paramref name="value"/> is not a <see cref="PeripheryUInt"/>,
		/// a  <see cref="PeripherySInt"/> or a <see cref="PeripheryFloat"/>.</exception>
		public PeripheryRegister Register {
			get => _register;
			set {
				if (value == null) {
					throw new ArgumentNullException(nameof(value));
				}
				var registerType = value.GetType();
				// The check compares exact types, so subclasses such as the generated register
				// wrappers are rejected even though they derive from an accepted type.
				if (registerType != typeof(PeripheryUInt) && registerType != typeof(PeripherySInt) && registerType != typeof(PeripheryFloat)) {
					throw new ArgumentException("Periphery register of type UInt, SInt or Float expected.", nameof(value));
				}
				_register = value;
			}
		}
		/// <summary>
		/// Gets or sets the cache value of the register.
		/// </summary>
		/// <value>An object convertible to either <see cref="uint"/>, <see cref="int"/> or <see cref="float"/>.</value>
		public IConvertible Value { get; set; }
		/// <summary>
		/// Evaluates wether the value has never been fetched from the firmware.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if address is not initialized; otherwise <see langword="false"/>.
		/// </value>
		public bool IsDefault => Register.Device.Identification == PeripheryDeviceIdentification.None;
		/// <summary>
		/// Gets the periphery layout which has been fetched together with the value.
		/// </summary>
		/// <value>
		/// The periphery layout which has been fetched together with the value.
		/// </value>
		public PeripheryLayout Layout => Register.Device.Layout;
	}
}
