/*
 * Drives an AT26DF161-type flash chip through a SpiDevice, giving FlashRom its 2 MiB size, its
 * busy, error and protection flags from the status register, its erase opcodes and its protect and
 * unprotect writes. Each flag property reads the status register anew over SPI.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a SPI ROM.
	/// </summary>
	internal sealed class AtmelAT26DF161FlashRom : FlashRom {


		internal const byte JedecManufacturerId = 0x1F;
		internal const byte DEVICE_ID = 0x46;

		private const int SIZE = 2097152;

		internal AtmelAT26DF161FlashRom(SpiDevice device)
			: base(device) {
		}

		/// <summary>
		/// Gets the value of the status Register of the flash memory.
		/// </summary>
		public AtmelFlashRomStatus Status {
			get {
				// Sends command byte 0x05 most significant bit first with chip select held, then
				// reads one byte and releases chip select; that byte is the status register.
				return new AtmelFlashRomStatus(this.Device.Send(false, 1, 0x05)[0]);
			}
		}

		protected override bool IsBusy {
			get { return this.Status.Busy; }
		}

		protected override bool HasEraseOrProgramError {
			get { return this.Status.EraseOrProgrammingError; }
		}

		protected override bool IsSoftwareProtected {
			get { return this.Status.SoftwareProtectionStatus != AtmelFlashRomProtectionStatus.None; }
		}

		/// <summary>
		/// Gets the size of the memory in bytes.
		/// </summary>
		protected override internal uint Size {
			get { return SIZE; }
		}

		public override bool SupportsEraseBlock32k {
			get { return true; }
		}

		public override bool SupportsEraseBlock4k {
			get { return true; }
		}

		public override void Unprotect() {
			// Read once, so the protection, lock and write-protect checks all use the same
			// register value.
			var status = this.Status;
			if (status.SoftwareProtectionStatus != AtmelFlashRomProtectionStatus.None &&
				status.SectorProtectionRegistersLocked) {
				// WriteProtected is true when bit 0x10 is clear; with protection active and
				// locked, this throws before any write.
				if (status.WriteProtected) {
					throw new InvalidOperationException("The memory is hardware protected.");
				} else {
					this.WriteStatus(0);
				}
			}
			this.WriteStatus(0);
		}

		public override void Protect() {
			var statusByte = default(BitVector32);
			// Sections are bits 0–1, then bits 2–5, so 0x0F becomes status byte 0x3C.
			statusByte[WriteStatusGlobalProtectionBits] = 0x0F; // Global Protect
			this.WriteStatus((byte)statusByte.Data);
		}

		public override void EraseBlock4k(uint address) {
			// The opcodes are 0x20 with 0x1000 bytes here and 0x52 with 0x8000 bytes below.
			this.EraseBlock(address, 0x20, 0x1000);
		}

		public override void EraseBlock32k(uint address) {
			this.EraseBlock(address, 0x52, 0x8000);
		}

		private static readonly BitVector32.Section WriteStatusResBits = BitVector32.CreateSection(0x03);
		private static readonly BitVector32.Section WriteStatusGlobalProtectionBits = BitVector32.CreateSection(0x0F, WriteStatusResBits);
	}
}
