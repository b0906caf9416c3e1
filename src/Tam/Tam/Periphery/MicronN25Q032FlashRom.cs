using System;
using System.CodeDom.Compiler;
using System.Threading;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// The Micron 32 Mbit flash ROM.
	/// </summary>
	internal sealed class MicronN25Q032FlashRom : FlashRom {
		internal const byte DEVICE_ID = 0xba; // manufacturer identification
		internal const byte DEVICE_ID_2 = 0x16; // second byte of manufacturer identification device type 001, capacity 0110, 3 V supply, CMOS, manufacturer running index 0
		/// <summary>
		/// 0x400000 bytes is 4 MiB, which is 32 Mbit.
		/// </summary>
		private const int SIZE = 0x400000; // 32 Mbit
		/// <summary>
		/// Initializes a new instance of the <see cref="MicronN25Q032FlashRom"/> class.
		/// </summary>
		/// <param name="device">The device that represents the flash ROM.</param>
		internal MicronN25Q032FlashRom(SpiDevice device) : base(device) {
		}
		/// <summary>
		/// Gets this flash ROM's state.
		/// </summary>
		public Micron32FlashRomStatus Status => new Micron32FlashRomStatus(Device.Send(false, 1, new byte[] { 0x05 })[0]);
		/// <summary>
		/// Gets whether the device is busy programing.
		/// </summary>
		protected override bool IsBusy => Status.Busy;
		/// <summary>
		/// Gets whether the flash ROM is software protected.
		/// </summary>
		protected override bool IsSoftwareProtected => Status.ProtectedSectors != StFlashRomProtection.None;
		/// <summary>
		/// Gets the size of the flash ROM in bytes.
		/// </summary>
		protected internal override uint Size => SIZE;
		/// <summary>
		/// Gets whether the flash ROM provides <see cref="FlashRom.EraseBlock64k"/>.
		/// </summary>
		public override bool SupportsEraseBlock64k => true;
		/// <summary>
		/// Erases a 64kb block of flash memory that belongs to the given address.
		/// </summary>
		/// <param name="address">The address in the flash ROM.</param>
		public override void EraseBlock64k(uint address) => EraseBlock(address, 0xd8, 64 * 1024);
		/// <summary>
		/// Disable software write protection.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Unprotect operation fails, normally because the programming WP# is enabled.
		/// </exception>
		public override void Unprotect() {
			// Status is a struct copy; changes to it affect the flash only through WriteStatus.
			var status = Status;
			if (status.ProtectedSectors != StFlashRomProtection.None) {
				status.ProtectedSectors = StFlashRomProtection.None;
				status.Bottom = false;
				WriteStatus(status.RawValue);
				// Waits until the write completes before reading the status back. Thread.Sleep(0)
				// only yields, so this loop spins with no timeout.
				while (IsBusy) {
					Thread.Sleep(0);
				}

				// Check the result.
				if ((status = Status).ProtectedSectors != StFlashRomProtection.None) {
					throw new InvalidOperationException("The memory is hardware protected.");
				}
			}
		}
		/// <summary>
		/// Enable software write protection.
		/// </summary>
		public override void Protect() {
			var status = Status;
			if (status.ProtectedSectors != StFlashRomProtection.All) {
				status.ProtectedSectors = StFlashRomProtection.All;
				// Protect sets the bit that Unprotect clears, so each path writes its own value of
				// that bit together with the protection level.
				status.Bottom = true;
				// Unlike Unprotect, this does not wait for the write to finish or check the
				// result.
				WriteStatus(status.RawValue);
			}
		}
	}
}
