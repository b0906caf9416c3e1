/*
 * Drives the ST 32-Mbit flash through the shared FlashRom logic. Create selects it when the masked
 * device id is 0x00202000.
 */
namespace Melbenex.Tam.Periphery {
	using Properties;
	using TriaLink;

	/// <summary>
	/// Provides an abstraction for the ST M25P32 SPI flash ROM (32Mbit, 64k sectors, 256 byte pages).
	/// </summary>
	internal sealed partial class StM25P32FlashRom : FlashRom {
		internal const byte JEDEC_MANUFACTURER_ID = 0x20;
		internal const byte DEVICE_ID = 0x20;

		public StM25P32FlashRom(SpiDevice device) : base(device) { }

		public StFlashRomStatus Status {
			get {
				return new StFlashRomStatus(Device.Send(false, 1, RawStatusRegisterRead)[0]);
			}
		}

		protected override bool IsBusy => new StFlashRomStatus(Device.Send(false, 1, RawStatusRegisterRead)[0]).Busy;

		protected override bool IsSoftwareProtected => Status.ProtectedSectors != StFlashRomProtection.None;

		/// <summary>
		/// 0x40_0000 is 4,194,304 bytes, which is 32 Mbit.
		/// </summary>
		protected internal override uint Size => 0x40_0000u;

		/// <summary>
		/// Clears the protect bits and the status-write lock in a single status write. This layout
		/// has no top/bottom bit to reset.
		/// </summary>
		public override void Unprotect() {
			var status = Status;
			status.ProtectedSectors = StFlashRomProtection.None;
			status.StatusRegistersWriteDisabled = false;
			WriteStatus(status.RawValue);
		}

		public override void Protect() {
			var status = Status;
			status.ProtectedSectors = StFlashRomProtection.All;
			status.StatusRegistersWriteDisabled = true;
			WriteStatus(status.RawValue);
		}
	}
}
