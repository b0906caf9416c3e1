/*
 * Decodes and edits the one-byte status value of the 128-Mbit Micron flash, kept in rawValue. Each
 * getter masks its own bits, and each setter rewrites only its own mask and leaves the other bits
 * as read. The struct is meant to be built from a status byte that was read, changed through its
 * properties, and written back through RawValue.
 */
namespace Melbenex.Tam.Periphery {
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Same layout as the 32-Mbit status plus a mask for bit 0x40, which only the
	/// ProtectedSectors getter reads.
	/// </summary>
	internal struct Micron128FlashRomStatus {
		private const byte MASK_WIP = 0x01;
		private const byte MASK_WEL = 0x02;
		private const byte MASK_BPX = 0x1c;
		private const byte MASK_TOP = 0x20;
		private const byte MASK_BP3 = 0x40;
		private const byte MASK_SRWD = 0x80;
		private const int OFFSET_BPX = 2;

		private byte rawValue;

		internal Micron128FlashRomStatus(byte rawValue) => this.rawValue = rawValue;

		internal byte RawValue => this.rawValue;

		public bool Busy => (this.rawValue & MASK_WIP) != 0;

		public bool WriteEnabled => (this.rawValue & MASK_WEL) != 0;

		public Micron128FlashRomProtection ProtectedSectors {
			// Bits 2..4 move down to bits 0..2 and bit 0x40 becomes bit 3. For example, raw 0x5c
			// gives 7 | 8 = 15.
			get => (Micron128FlashRomProtection)(((this.rawValue & MASK_BPX) >> OFFSET_BPX) | ((this.rawValue & MASK_BP3) >> 3));
			set => this.rawValue = (byte)((this.rawValue & ~MASK_BPX) | ((int)value << OFFSET_BPX));
		}

		public bool Bottom {
			get => (this.rawValue & MASK_TOP) != 0;
			set => this.rawValue = (byte)((this.rawValue & ~MASK_TOP) | (value ? MASK_TOP : 0));
		}

		public bool StatusRegistersWriteDisabled {
			get => (this.rawValue & MASK_SRWD) != 0;
			set => this.rawValue = (byte)((this.rawValue & ~MASK_SRWD) | (value ? MASK_SRWD : 0));
		}
	}
}
