using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	///   A periphery device of the kind <see cref="PeripheryDeviceIdentification.DigitalInput"/>.
	/// </summary>
	public sealed class DigitalInputDevice : PeripheryDevice {
		/// <summary>
		///   Identification of device.
		/// </summary>
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.DigitalInput;
		/// <summary>
		///   Description of device.
		/// </summary>
		public const string DESCRIPTION = "Digital input configuration registers";
		//////////////////////////////////////////////////
		private readonly PeripheryUInt[] _registerDigitalInput;
		/// <summary>
		/// Addresses run 0 to 5, one register per input, indexed in the array as input number minus
		/// 1.
		/// </summary>
		private const uint DIGITAL_INPUT1_ADDRESS = 0U;
		private const uint DIGITAL_INPUT2_ADDRESS = 1U;
		private const uint DIGITAL_INPUT3_ADDRESS = 2U;
		private const uint DIGITAL_INPUT4_ADDRESS = 3U;
		private const uint DIGITAL_INPUT5_ADDRESS = 4U;
		private const uint DIGITAL_INPUT6_ADDRESS = 5U;
		/// <summary>
		/// Both the array size and the range checks depend on this count; a new input needs an
		/// address constant, an array slot and a higher count.
		/// </summary>
		private const uint NUMBER_OF_INPUTS = 6U;

		/// <summary>
		/// Initializes a new instance of the <see cref="DigitalInputDevice"/> class.
		/// </summary>
		/// <param name="layout">The periphery layout containing the peripheral device.</param>
		/// <param name="index">The device number of this peripheral device, where 0 corresponds to its Identification.</param>
		internal DigitalInputDevice(PeripheryLayout layout, int index) : base(layout, PeripheryDeviceIdentification.DigitalInput, index, null, "Digital input configuration registers") {
			_registerDigitalInput = new PeripheryUInt[NUMBER_OF_INPUTS];
			_registerDigitalInput[0] = new PeripheryUInt(this, "DigitalInput1", "Digital input 1 configuration", "-", PeripheryAccess.ReadWrite, DIGITAL_INPUT1_ADDRESS, 32);
			_registerDigitalInput[1] = new PeripheryUInt(this, "DigitalInput2", "Digital input 2 configuration", "-", PeripheryAccess.ReadWrite, DIGITAL_INPUT2_ADDRESS, 32);
			_registerDigitalInput[2] = new PeripheryUInt(this, "DigitalInput3", "Digital input 3 configuration", "-", PeripheryAccess.ReadWrite, DIGITAL_INPUT3_ADDRESS, 32);
			_registerDigitalInput[3] = new PeripheryUInt(this, "DigitalInput4", "Digital input 4 configuration", "-", PeripheryAccess.ReadWrite, DIGITAL_INPUT4_ADDRESS, 32);
			_registerDigitalInput[4] = new PeripheryUInt(this, "DigitalInput5", "Digital input 5 configuration", "-", PeripheryAccess.ReadWrite, DIGITAL_INPUT5_ADDRESS, 32);
			_registerDigitalInput[5] = new PeripheryUInt(this, "DigitalInput6", "Digital input 6 configuration", "-", PeripheryAccess.ReadWrite, DIGITAL_INPUT6_ADDRESS, 32);
		}
		/////////////////////////////////////////////////
		///////// Operations
		/////////////////////////////////////////////////
		/// <summary>
		///   Reads the configuration value from the non-volatile memory of the firmware.
		/// </summary>
		/// <param name="inputNumber">Number of the input.</param>
		/// <returns>The configuration value that was read from the non-volatile memory of the firmware.</returns>
		public InputConfigValue ReadConfigValue(uint inputNumber) {
			// Input numbers are 1-based; 0 and anything above 6 are rejected before the array
			// index is formed.
			if (inputNumber == 0 || inputNumber > NUMBER_OF_INPUTS) {
				throw new ArgumentOutOfRangeException(nameof(inputNumber), string.Format(CultureInfo.InvariantCulture, "The number of digital input must be between 1 and {0}", NUMBER_OF_INPUTS));
			}
			// The register value is wrapped with false as the second argument.
			return new InputConfigValue(_registerDigitalInput[(int)inputNumber - 1].ReadValue(), false);
		}
		/// <summary>
		///   Writes the configuration value to the non-volatile memory of the firmware. The value written in the memory will be the value read when switching system supply off then on.
		/// </summary>
		/// <param name="inputNumber">Number of the input to write the configuration value.</param>
		/// <param name="configValue">The value to be written to the non-volatile memory.</param>
		public void WriteConfigValue(uint inputNumber, InputConfigValue configValue) {
			// Same 1-based range check as in ReadConfigValue, done before anything is written.
			if (inputNumber == 0 || inputNumber > NUMBER_OF_INPUTS) {
				throw new ArgumentOutOfRangeException(nameof(inputNumber), string.Format(CultureInfo.InvariantCulture, "The number of digital input must be between 1 and {0}", NUMBER_OF_INPUTS));
			}
			// Only the raw value of the configuration is written; the register keeps the stored
			// value across power cycles.
			_registerDigitalInput[(int)inputNumber - 1].WriteValue(configValue.RawValue);
		}
	}
}
