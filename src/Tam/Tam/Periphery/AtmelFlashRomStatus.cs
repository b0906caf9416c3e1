namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents the status register of a 26DF161 Dataflash® ROM.
	/// </summary>
	internal struct AtmelFlashRomStatus {
		private const byte MASK_RDY_BSY = 0x01;
		private const byte MASK_WEL = 0x02;
		private const byte MASK_SWP = 0x0C;
		private const byte MASK_WPP = 0x10;
		private const byte MASK_EPE = 0x20;
		/// <summary>
		/// Bits 6 and 7 have no mask other than SPRL at bit 7; bit 6 is never read.
		/// </summary>
		private const byte MASK_SPRL = 0x80;
		private const int OFFSET_SWP = 2;

		/// <summary>
		/// Initializes a value of type <see cref="AtmelFlashRomStatus"/>.
		/// </summary>
		/// <param name="rawValue">A byte read from the status register.</param>
		internal AtmelFlashRomStatus(byte rawValue)
			: this() {
			this.RawValue = rawValue;
		}

		internal byte RawValue { get; private set; }

		/// <summary>
		/// Gets a value indicating whether the memory is busy.
		/// </summary>
		public bool Busy {
			get { return (this.RawValue & MASK_RDY_BSY) != 0; }
		}

		/// <summary>
		/// Gets whether the memory is write-enabled.
		/// </summary>
		public bool WriteEnabled {
			get { return (this.RawValue & MASK_WEL) != 0; }
		}

		/// <summary>
		/// Gets the current software protection status.
		/// </summary>
		public AtmelFlashRomProtectionStatus SoftwareProtectionStatus {
			// The two SWP bits are 2 and 3; for example raw 0x0C gives protection status 3.
			get { return (AtmelFlashRomProtectionStatus)((this.RawValue & MASK_SWP) >> OFFSET_SWP); }
		}

		/// <summary>
		/// Gets whether the memory is hardware write-protected.
		/// </summary>
		public bool WriteProtected {
			// The WPP bit reads inverted: a cleared bit means hardware protection is active.
			get { return (this.RawValue & MASK_WPP) == 0; }
		}

		/// <summary>
		/// Gets whether there has been an error during program or erase.
		/// </summary>
		public bool EraseOrProgrammingError {
			get { return (this.RawValue & MASK_EPE) != 0; }
		}

		/// <summary>
		/// Gets or sets a value that indicates whether the software protection
		/// registers are locked.
		/// </summary>
		/// <remarks>
		/// If bit is set (1) software can be used to protect memory.
		/// </remarks>
		public bool SectorProtectionRegistersLocked {
			get { return (this.RawValue & MASK_SPRL) != 0; }
			// Changes only the local copy; nothing is written back to the device from here.
			set {
				if (value) {
					this.RawValue |= MASK_SPRL;
				} else {
					// Unchecked because ~0x80 is the int -129, which does not fit a byte without
					// truncation to 0x7F.
					this.RawValue &= unchecked((byte)~MASK_SPRL);
				}
			}
		}
	}
}
