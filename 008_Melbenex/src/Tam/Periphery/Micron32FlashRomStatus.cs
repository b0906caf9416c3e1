/*
 * Wraps the one-byte status value of the 32-Mbit Micron flash. Getters test single bits, and
 * setters rewrite only their own mask, so all other bits stay as read. FlashRom.WriteEnable
 * decodes the status of every chip type with this layout and uses only its WriteEnabled bit.
 */
namespace Melbenex.Tam.Periphery {
	using System.Diagnostics.CodeAnalysis;

	internal struct Micron32FlashRomStatus {
		private const byte MASK_WIP = 0x01;
		private const byte MASK_WEL = 0x02;
		private const byte MASK_BPX = 0x1c;
		private const byte MASK_TOP = 0x20;
		private const byte MASK_SRWD = 0x80;
		private const int OFFSET_BPX = 2;

		private byte rawValue;

		internal Micron32FlashRomStatus(byte rawValue) => this.rawValue = rawValue;

		internal byte RawValue => this.rawValue;

		public bool Busy => (this.rawValue & MASK_WIP) != 0;

		public bool WriteEnabled => (this.rawValue & MASK_WEL) != 0;

		public StFlashRomProtection ProtectedSectors {
			// Bits 2..4 are shifted down to bits 0..2, so raw 0x1c gives 7.
			get => (StFlashRomProtection)((this.rawValue & MASK_BPX) >> OFFSET_BPX);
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
