/*
 * Drives a 16 MiB serial flash chip through an SPI device on top of the FlashRom base. Each Status
 * read sends command 0x05 and wraps the first reply byte in a Micron128FlashRomStatus, which backs
 * IsBusy and IsSoftwareProtected. Protect and Unprotect edit that status copy and write it back
 * only when protection must change.
 */
namespace Melbenex.Tam {
	using Melbenex.Tam.Periphery;
	using System;
	using System.Threading;

	/// <summary>
	/// Flash ROM chip Micron N25Q128 flash ROM information and commands.
	/// </summary>
	/// <remarks>
	/// Reference: M25P128-Datasheet.pdf
	/// </remarks>
	sealed class MicronN25Q128FlashRom: FlashRom {

		#region Constants

		internal const byte DEVICE_ID_2 = 0x18;
		/// <summary>
		/// 16 * 1024 * 1024 = 16,777,216 bytes, reported through Size.
		/// </summary>
		const int SIZE = 16*1024*1024;
		#endregion Constants

		#region Construction

		/// <summary>
		/// Creates a new object.
		/// </summary>
		internal MicronN25Q128FlashRom(SpiDevice device): base(device) { }

		#endregion Construction

		#region Properties: Device

		/// <summary>
		/// Gets the status of the memory.
		/// </summary>
		public Micron128FlashRomStatus Status => 
			new Micron128FlashRomStatus(this.Device.Send(false, 1, 0x05)[0]);
		#endregion Properties: Device

		#region Methods: Internal

		protected override bool IsBusy => this.Status.Busy;

		protected override bool IsSoftwareProtected => this.Status.ProtectedSectors != Micron128FlashRomProtection.None;

		protected internal override uint Size => SIZE;

		public override bool SupportsEraseBlock64k => true;
		#endregion Methods: Internal

		#region Methods: Public

		public override void EraseBlock64k(uint address) => this.EraseBlock(address, 0xd8, 65536);

		public override void Protect() {
			var status = this.Status;
			if (status.ProtectedSectors != Micron128FlashRomProtection.All) {
				status.ProtectedSectors = Micron128FlashRomProtection.All;
				status.Bottom = true;
				this.WriteStatus(status.RawValue);
			}
		}

		public override void Unprotect() {
			var status = this.Status;
			if (status.ProtectedSectors != Micron128FlashRomProtection.None) {
				status.ProtectedSectors = Micron128FlashRomProtection.None;
				status.Bottom = false;
				this.WriteStatus(status.RawValue);
				while (this.IsBusy) Thread.Sleep(0);
				status = this.Status;
				// Protection bits that stayed set after the write mean the write was refused,
				// which the exception reports as hardware protection.
				if (status.ProtectedSectors != Micron128FlashRomProtection.None)
					throw new InvalidOperationException("The memory is hardware protected.");
			}
		}

		#endregion Methods: Public
	}
}
