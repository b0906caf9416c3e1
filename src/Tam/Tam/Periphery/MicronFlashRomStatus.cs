namespace Melbenex.Tam.Periphery {
	using Melbenex.Tam;

	/// <summary>
	/// The status register of the micron Flash ROM.
	/// </summary>
	internal struct MicronFlashRomStatus {
		/// <summary>Mask for the WIP bit.</summary>
		private const byte MASK_WIP = 0x01;
		/// <summary>Mask for the WEL bit.</summary>
		private const byte MASK_WEL = 0x02;
		/// <summary>Mask for the Block Protect bits.</summary>
		private const byte MASK_BPX = 0x1C;
		/// <summary>Mask for the top/bottom bit.</summary>
		private const byte MASK_TOP = 0x20;
		/// <summary>Mask for the Status Register Write Disable bit.</summary>
		private const byte MASK_SRWD = 0x80;

		/// <summary>Offset for the BPX bits.</summary>
		private const int OFFSET_BPX = 2;

		/// <summary>
		/// The raw unprocessed value.
		/// </summary>
		private byte rawValue;

		/// <summary>
		/// Initializes the <see cref="MicronFlashRomStatus"/>
		/// </summary>
		/// <param name="rawValue">The raw value of the register.</param>
		internal MicronFlashRomStatus(byte rawValue) {
			this.rawValue = rawValue;
		}

		/// <summary>
		/// Gets the raw value.
		/// </summary>
		internal byte RawValue {
			get { return this.rawValue; }
		}

		/// <summary>
		/// Gets the WIP flag.
		/// </summary>
		public bool Busy {
			// All getters mask the raw byte, so bits 6 and 7 never affect them: bit 6 has no mask
			// here, and bit 7 is read only through its own mask.
			get { return (this.rawValue & MASK_WIP) != 0; }
		}

		/// <summary>
		/// Gets the WEL flag.
		/// </summary>
		public bool WriteEnabled {
			get { return (this.rawValue & MASK_WEL) != 0; }
		}

		/// <summary>
		/// Gets or sets the BP flags.
		/// </summary>
		public StFlashRomProtectionStatus ProtectedSectors {
			get { return (StFlashRomProtectionStatus)((this.rawValue & MASK_BPX) >> OFFSET_BPX); }
			// The enum value is shifted into bits 2 to 4 without a range check, so a value above 7
			// also overwrites the top/bottom and higher bits.
			set { this.rawValue = (byte)((this.rawValue & ~MASK_BPX) | (((int)value) << OFFSET_BPX)); }
		}

		/// <summary>
		/// Gets or sets the top/bottom flag.
		/// </summary>
		public bool Bottom {
			get { return (this.rawValue & MASK_TOP) != 0; }
			set {
				if (value) {
					this.rawValue |= MASK_TOP;
				} else {
					// ~MASK_TOP is an int, so the unchecked byte cast keeps the low eight bits of
					// the mask; 0xDF clears only bit 5.
					this.rawValue &= unchecked((byte)~MASK_TOP);
				}
			}
		}

		/// <summary>
		/// Gets or sets the status register write disable flag.
		/// </summary>
		public bool StatusRegistersWriteDisabled {
			get { return (this.rawValue & MASK_SRWD) != 0; }
			set {
				if (value) {
					this.rawValue |= MASK_SRWD;
				} else {
					this.rawValue &= unchecked((byte)~MASK_SRWD);
				}
			}
		}
	}
}
