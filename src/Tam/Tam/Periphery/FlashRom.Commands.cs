namespace Melbenex.Tam.Periphery {
	using TriaLink;

	/// <summary>
	/// The SPI commands that all supported flash ROMs share (the JEDEC serial flash command set),
	/// and the identification read that <see cref="Create"/> and <see cref="DeviceId"/> use.
	/// </summary>
	internal abstract partial class FlashRom {
		/// <summary>Sets the write-enable latch.</summary>
		protected const byte WriteEnableCommand = 0x06;

		/// <summary>Reads the status register.</summary>
		protected const byte StatusRegisterRead = 0x05;

		/// <summary>Reads the status register, sent on its own ahead of a one-byte read.</summary>
		protected const byte RawStatusRegisterRead = StatusRegisterRead;

		/// <summary>Writes the status register.</summary>
		protected const byte StatusRegisterWrite = 0x01;

		/// <summary>Programs up to one page, followed by a three-byte address and the data.</summary>
		protected const byte PageProgramCommand = 0x02;

		/// <summary>Reads the JEDEC identification.</summary>
		private const byte ReadIdentificationCommand = 0x9f;

		/// <summary>
		/// Enables the SPI and reads four identification bytes, the first one in the highest byte,
		/// so that the memory type and the capacity end in the middle two bytes that
		/// <see cref="Create"/> tests. <see cref="Dispose"/> disables the SPI again.
		/// </summary>
		private static TamValue32 LoadDeviceId(SpiDevice device) {
			device.Enable();
			var id = device.Send(false, 4, ReadIdentificationCommand);
			return new TamValue32((uint)(id[0] << 24 | id[1] << 16 | id[2] << 8 | id[3]));
		}
	}
}
