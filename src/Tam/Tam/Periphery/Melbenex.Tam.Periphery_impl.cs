using System.CodeDom.Compiler;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Provides a status property value.
	/// </summary>
	internal struct Micron32FlashRomStatus {
		const byte MASK_WIP = 0x01; // write in progress
		const byte MASK_WEL = 0x02; // write enable latch
		/// <summary>
		/// With the offset of 2, the three bits give protection levels 0 to 7.
		/// </summary>
		const byte MASK_BPX = 0x1C; // block protection (0 1 1 1 0 0: no protection, 1, all protected)
		const byte MASK_TOP = 0x20; // top or bottom
		const byte MASK_SRWD = 0x80; // status register write disable
		const int OFFSET_BPX = 2;
		internal Micron32FlashRomStatus(byte rawValue) => RawValue = rawValue;
		internal byte RawValue { get; private set; }
		public bool Busy => (RawValue & MASK_WIP) != 0;
		public bool WriteEnabled => (RawValue & MASK_WEL) != 0;
		public StFlashRomProtection ProtectedSectors {
			get => (StFlashRomProtection)((RawValue & MASK_BPX) >> OFFSET_BPX);
			// Clears the three protection bits, then places the value at bits 2 to 4. Values above
			// 7 spill into the bit at 0x20.
			set => RawValue = (byte)((byte)(RawValue & ~MASK_BPX) | ((int)value) << OFFSET_BPX);
		}
		public bool Bottom {
			get => ((RawValue & MASK_TOP) != 0);
			set {
				if (value) {
					RawValue |= MASK_TOP;
				} else {
					// The complement of the mask is an int, so unchecked is needed to narrow it to
					// a byte without an overflow error.
					RawValue &= unchecked((byte)~MASK_TOP);
				}
			}
		}
		public bool StatusRegistersWriteDisabled {
			get => ((RawValue & MASK_SRWD) != 0);
			set {
				if (value) {
					RawValue |= MASK_SRWD;
				} else {
					RawValue &= unchecked((byte)~MASK_SRWD);
				}
			}
		}
	}
}
