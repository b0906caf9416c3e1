/*
 * Wraps a SerialEncoderDevice to read and write the four EnDat operating-condition registers at
 * addresses 0 to 3. Every access goes through ReadStatus or WriteStatus. These reject addresses
 * above 3, select the operating-condition memory range on the device and only then touch the
 * register, so callers never select the range themselves. Register words are cast directly to and
 * from the flag enums. The manufacturer-parameter class only keeps the device it was given.
 */
using System;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Enapsulates the 'manufacturer parameter' part of the EnDat 2.2 specification.
	/// </summary>
	public class Endat22ManufacturerParameter {
		internal Endat22ManufacturerParameter(SerialEncoderDevice device) {
			// A null device throws ArgumentNullException here, not on first use.
			this.Device = device ?? throw new ArgumentNullException(nameof(device));
		}

		public SerialEncoderDevice Device { get; }
	}

	/// <summary>
	/// Encapsulates the operating condition registers defined in the EnDat 2.2 specification.
	/// </summary>
	public class EndatOperatingCondition {
		private readonly SerialEncoderDevice _device;
		private const byte ErrorMessageRegisterAddress = 0x00;
		private const byte WarningsRegisterAddress = 0x01;
		private const byte WriteProtectionRegisterAddress = 0x02;
		private const byte InitializingFunctionsRegisterAddress = 0x03;
		private const ushort ErrorAndWarningsResetValue = 0x0000;
		private const byte MaxRegisterAddress = 0x03;

		internal EndatOperatingCondition(SerialEncoderDevice device) {
			this._device = device ?? throw new ArgumentNullException(nameof(device));
		}

		private ushort ReadStatus(byte address) {
			if (address > MaxRegisterAddress) {
				throw new ArgumentOutOfRangeException(nameof(address), "address for operating condition register is too high");
			}
			// Selected on every call, so the address is taken within the operating-condition range
			// whatever range was selected before.
			this._device.SetMemoryRangeSelectCode(EndatMemoryRangeSelectCode.OperatingCondition);
			return this._device.ReadEndatRegisterValue(address);
		}

		private void WriteStatus(byte address, ushort data) {
			if (address > MaxRegisterAddress) {
				throw new ArgumentOutOfRangeException(nameof(address), "address for operating condition register is too high");
			}
			this._device.SetMemoryRangeSelectCode(EndatMemoryRangeSelectCode.OperatingCondition);
			this._device.WriteEndatRegisterValue(address, data);
		}

		public EndatHardwareErrors ReadErrorState() {
			return (EndatHardwareErrors)this.ReadStatus(ErrorMessageRegisterAddress);
		}

		public void ResetErrorState() {
			// Clearing writes 0x0000 to the register and then resets the encoder; the warnings
			// reset below does the same two steps.
			this.WriteStatus(ErrorMessageRegisterAddress, ErrorAndWarningsResetValue);
			this._device.ResetEncoder();
		}

		public EndatHardwareWarnings ReadWarningsState() {
			return (EndatHardwareWarnings)this.ReadStatus(WarningsRegisterAddress);
		}

		public void ResetWarningsState() {
			this.WriteStatus(WarningsRegisterAddress, ErrorAndWarningsResetValue);
			this._device.ResetEncoder();
		}

		public EndatWriteProtection ReadWriteProtectedState() {
			return (EndatWriteProtection)this.ReadStatus(WriteProtectionRegisterAddress);
		}

		public EndatInitializingFunctions ReadInitializingFunctions() {
			return (EndatInitializingFunctions)this.ReadStatus(InitializingFunctionsRegisterAddress);
		}

		public void WriteInitializingFunctions(EndatInitializingFunctions initFunctions) {
			// The enum value is written as the raw 16-bit register word.
			var registerValue = (ushort)initFunctions;
			this.WriteStatus(InitializingFunctionsRegisterAddress, registerValue);
		}
	}
}
