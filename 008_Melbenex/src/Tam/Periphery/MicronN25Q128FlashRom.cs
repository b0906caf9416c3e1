namespace Melbenex.Tam.Periphery {
	using Properties;
	using TriaLink;

	/// <summary>
	/// Provides an abstraction for the micron N25Q128 SPI flash ROM
	/// (128Mbit, 64k sectors, 4k subsectors, 256 byte pages).
	/// </summary>
	internal sealed partial class MicronN25Q128FlashRom : FlashRom {
		/// <summary>
		/// This is the second ID byte tested in Create; the first byte, 0xba, is the same as for
		/// the N25Q032.
		/// </summary>
		internal const byte DEVICE_ID_2 = 0x18;

		public MicronN25Q128FlashRom(SpiDevice device) : base(device) { }

		public Micron128FlashRomStatus Status => new Micron128FlashRomStatus(Device.Send(false, 1, RawStatusRegisterRead)[0]);

		protected override bool IsBusy => new Micron128FlashRomStatus(Device.Send(false, 1, RawStatusRegisterRead)[0]).Busy;

		protected override bool IsSoftwareProtected => Status.ProtectedSectors != Micron128FlashRomProtection.None;

		protected internal override uint Size => 0x100_0000u;

		public override bool SupportsEraseBlock64k => true;

		public override void EraseBlock64k(uint address) {
			EraseBlock(address, 0xd8, 24);
		}

		/// <summary>
		/// Clears the protected sectors, the top/bottom bit and the status-write lock in one write.
		/// Bit 0x40 of the status, the fourth block-protect bit, is cleared as well, so no sectors
		/// stay protected.
		/// </summary>
		public override void Unprotect() {
			var status = Status;
			status.ProtectedSectors = Micron128FlashRomProtection.None;
			status.Bottom = false;
			status.StatusRegistersWriteDisabled = false;
			WriteStatus((byte)(status.RawValue & ~0x40));
		}

		/// <summary>
		/// Sets the three-bit protection field to All and locks status writes. The top/bottom bit
		/// and bit 0x40 keep their read values.
		/// </summary>
		public override void Protect() {
			var status = Status;
			status.ProtectedSectors = Micron128FlashRomProtection.All;
			status.StatusRegistersWriteDisabled = true;
			WriteStatus(status.RawValue);
		}
	}
}
