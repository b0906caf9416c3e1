using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Provides a status property value.
	/// </summary>
	internal struct StFlashRomStatus {
		const byte MASK_WIP = 0x01; // write in progress
		const byte MASK_WEL = 0x02; // write enable latch
		const byte MASK_BPX = 0x1C; // block protection (0 1 1 1 0 0: no protection, 1, all protected)
		const byte MASK_SRWD = 0x80; // status register write disable
		const int OFFSET_BPX = 2;
		internal StFlashRomStatus(byte rawValue) => RawValue = rawValue;
		internal byte RawValue { get; private set; }
		public bool Busy => (RawValue & MASK_WIP) != 0;
		public bool WriteEnabled => (RawValue & MASK_WEL) != 0;
		public StFlashRomProtection ProtectedSectors {
			get => (StFlashRomProtection)((RawValue & MASK_BPX) >> OFFSET_BPX);
			// Clears bits 2 to 4 and inserts the new level; values above 7 spill into bit 5.
			set => RawValue = (byte)((byte)(RawValue & ~MASK_BPX) | ((int)value) << OFFSET_BPX);
		}
		public bool StatusRegistersWriteDisabled {
			get => ((RawValue & MASK_SRWD) != 0);
			set {
				if (value) {
					RawValue |= MASK_SRWD;
				} else {
					// The complement of the mask is an int, so unchecked is needed to narrow it to
					// a byte.
					RawValue &= unchecked((byte)~MASK_SRWD);
				}
			}
		}
	}
}
