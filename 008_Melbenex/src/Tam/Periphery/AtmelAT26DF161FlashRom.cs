using Melbenex.Tam.Modules;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// A QFlash ROM on an Atmel AT26DF161 FLASH memory module.
	/// </summary>
	/// <remarks>
	/// The Atmel AT26DF161 supports erasing 4k and 32k blocks.
	/// </remarks>
	sealed class AtmelAT26DF161FlashRom : FlashRom {

		/// <summary>
		/// The JEDEC Manufacturer ID = 31.
		/// </summary>
		internal const byte JedecManufacturerId = 0x1F;

		/// <summary>
		/// The device ID = 70.
		/// </summary>
		internal const byte DEVICE_ID = 0x46;

		/// <summary>
		/// Gets the flash ROM status.
		/// </summary>
		public AtmelFlashRomStatus Status => QFlash.AtmelStatus;

		/// <summary>
		/// Gets the busy flag.
		/// </summary>
		protected override bool IsBusy => QFlash.AtmelStatus.Busy;

		/// <summary>
		/// Gets the error flag.
		/// </summary>
		protected override bool HasEraseOrProgramError => QFlash.AtmelStatus.EraseOrProgrammingError;

		/// <summary>
		/// Gets the software protection flag.
		/// </summary>
		protected override bool IsSoftwareProtected =>
			QFlash.AtmelStatus.SoftwareProtectionStatus != AtmelFlashRomProtectionStatus.NoneProtected;

		/// <summary>
		/// Gets the size of flash ROM in Bytes.
		/// </summary>
		protected internal override uint Size => 0x800000;

		/// <summary>
		/// Unprotects the flash ROM.
		/// </summary>
		public override void Unprotect() {
			// Read-modify-write keeps every status bit except the two protection bits 2 and 3,
			// which are replaced by the NoneProtected code shifted into place.
			var status = QFlash.AtmelStatus;
			// The status is written back only once; a caller checking IsSoftwareProtected
			// afterwards reads the device again through QFlash.
			QFlash.AtmelStatus = new AtmelFlashRomStatus(
				(byte)((status.RawValue & ~0x0C) | ((int)AtmelFlashRomProtectionStatus.NoneProtected << 2)));
		}

		/// <summary>
		/// Protects the flash ROM.
		/// </summary>
		public override void Protect() {
			// Same bit handling as Unprotect: clear 0x0C, then put the AllProtected code into bits
			// 2 and 3.
			var status = QFlash.AtmelStatus;
			QFlash.AtmelStatus = new AtmelFlashRomStatus(
				(byte)((status.RawValue & ~0x0C) | ((int)AtmelFlashRomProtectionStatus.AllProtected << 2)));
		}

		/// <summary>
		/// Indicates whether 4k sections can be erased.
		/// </summary>
		public override bool SupportsEraseBlock4k => true;

		/// <summary>
		/// Erases a 4k block.
		/// </summary>
		/// <param name="address">The 3-byte address, the block is at.</param>
		public override void EraseBlock4k(uint address) => QFlash.AtmelEraseBlock4k(address);

		/// <summary>
		/// Indicates whether 32k sections can be erased.
		/// </summary>
		public override bool SupportsEraseBlock32k => true;

		/// <summary>
		/// Erases a 32k block.
		/// </summary>
		/// <param name="address">The 3-byte address, the block is at.</param>
		public override void EraseBlock32k(uint address) => QFlash.AtmelEraseBlock32k(address);
	}

	/// <summary>
	/// Instances of this structure represent the status of an Atmel flash ROM.
	/// </summary>
	struct AtmelFlashRomStatus {
		/// <summary>
		/// Bit layout of the status byte; bit 6 has no accessor and is carried along unchanged in
		/// RawValue.
		/// </summary>
		const byte MASK_RDY_BSY = 0x01; // bit 0
		const byte MASK_WEL = 0x02; // bit 1
		const byte MASK_SWP = 0x0C; // bits 2,3
		const byte MASK_WPP = 0x10; // bit 4
		const byte MASK_EPE = 0x20; // bit 5
		const byte MASK_SPRL = 0x80; // bit 7

		/// <summary>
		/// Must match the lowest set bit of MASK_SWP (0x0C), so that a raw byte of 0x0C reads as
		/// protection code 3.
		/// </summary>
		const int OFFSET_SWP = 2;

		byte kw;
		internal AtmelFlashRomStatus(byte rawValue) {
			kw = rawValue;
		}

		internal byte RawValue => kw;

		/// <summary>
		/// Gets whether the device is busy.
		/// </summary>
		public bool Busy => (kw & MASK_RDY_BSY) != 0;

		/// <summary>
		/// Gets whether write commands are accepted.
		/// </summary>
		public bool WriteEnabled => (kw & MASK_WEL) != 0;

		/// <summary>
		/// Gets the protection status.
		/// </summary>
		public AtmelFlashRomProtectionStatus SoftwareProtectionStatus =>
			(AtmelFlashRomProtectionStatus)((kw & MASK_SWP) >> OFFSET_SWP);

		/// <summary>
		/// Gets the write protect pin status flag.
		/// </summary>
		public bool WriteProtected => (kw & MASK_WPP) != 0;

		/// <summary>
		/// Whether an error occured during an erase or program procedure.
		/// </summary>
		public bool EraseOrProgrammingError => (kw & MASK_EPE) != 0;

		/// <summary>
		/// Gets/Sets whether the sector protection registers are locked.
		/// </summary>
		public bool SectorProtectionRegistersLocked {
			get => (kw & MASK_SPRL) != 0;
			// Only bit 7 changes; the cast back to byte drops the sign extension of ~MASK_SPRL, so
			// 0xFF with false gives 0x7F.
			set => kw = (byte)(value ? (kw | MASK_SPRL) : (kw & ~MASK_SPRL));
		}
	}
}
