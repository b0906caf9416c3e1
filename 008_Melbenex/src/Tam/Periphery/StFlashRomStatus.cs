/*
 * Wraps the one-byte status of the ST flash. Unlike the Micron layouts it has no top/bottom bit,
 * so it exposes only busy, write-enable, the three protect bits at 2..4 and the status-write lock.
 * Setters leave all other bits as read.
 */
namespace Melbenex.Tam.Periphery {
	using System.Diagnostics.CodeAnalysis;

	internal struct StFlashRomStatus {
		private const byte MASK_WIP = 0x01;
		private const byte MASK_WEL = 0x02;
		private const byte MASK_BPX = 0x1c;
		private const byte MASK_SRWD = 0x80;
		private const int OFFSET_BPX = 2;

		private byte rawValue;

		internal StFlashRomStatus(byte rawValue) => this.rawValue = rawValue;

		internal byte RawValue => this.rawValue;

		public bool Busy => (this.rawValue & MASK_WIP) != 0;

		public bool WriteEnabled => (this.rawValue & MASK_WEL) != 0;

		public StFlashRomProtection ProtectedSectors {
			get => (StFlashRomProtection)((this.rawValue & MASK_BPX) >> OFFSET_BPX);
			set => this.rawValue = (byte)((this.rawValue & ~MASK_BPX) | ((int)value << OFFSET_BPX));
		}

		public bool StatusRegistersWriteDisabled {
			get => (this.rawValue & MASK_SRWD) != 0;
			set => this.rawValue = (byte)((this.rawValue & ~MASK_SRWD) | (value ? MASK_SRWD : 0));
		}
	}
}
