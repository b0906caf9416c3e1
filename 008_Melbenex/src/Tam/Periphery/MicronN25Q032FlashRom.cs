/*
 * Drives the 32-Mbit Micron flash through the shared FlashRom logic and supplies its status
 * decoding, size and 64k block erase. Protect and Unprotect read the current status, edit a
 * Micron32FlashRomStatus copy of it and write that copy back in a single WriteStatus call.
 */
namespace Melbenex.Tam.Periphery {
	using Properties;
	using TriaLink;

	/// <summary>
	/// Provides an abstraction for the micron N25Q032 SPI flash ROM 
	/// (32Mbit, 64k sectors, 4k subsectors, 256 byte pages).
	/// </summary>
	/// <exclude/>
	internal sealed partial class MicronN25Q032FlashRom : FlashRom {
		/// <summary>
		/// FlashRom.Create selects this class when the two middle bytes of the masked device id are
		/// 0xba and 0x16.
		/// </summary>
		internal const byte DEVICE_ID = 0xba;
		internal const byte DEVICE_ID_2 = 0x16;

		public MicronN25Q032FlashRom(SpiDevice device) : base(device) { }

		public Micron32FlashRomStatus Status => new Micron32FlashRomStatus(Device.Send(false, 1, RawStatusRegisterRead)[0]);

		protected override bool IsBusy => new Micron32FlashRomStatus(Device.Send(false, 1, RawStatusRegisterRead)[0]).Busy;

		protected override bool IsSoftwareProtected => Status.ProtectedSectors != StFlashRomProtection.None;

		/// <summary>
		/// 0x40_0000 is 4,194,304 bytes, which is 32 Mbit.
		/// </summary>
		protected internal override uint Size => 0x40_0000u;

		public override bool SupportsEraseBlock64k => true;

		public override void EraseBlock64k(uint address) {
			EraseBlock(address, 0xd8, 24);
		}

		public override void Unprotect() {
			var status = Status;
			status.ProtectedSectors = StFlashRomProtection.None;
			status.Bottom = false;
			status.StatusRegistersWriteDisabled = false;
			WriteStatus(status.RawValue);
		}

		/// <summary>
		/// The bottom bit is kept as read; Unprotect, by contrast, clears it.
		/// </summary>
		public override void Protect() {
			var status = Status;
			status.ProtectedSectors = StFlashRomProtection.All;
			status.StatusRegistersWriteDisabled = true;
			WriteStatus(status.RawValue);
		}
	}
}
