namespace Melbenex.Tam
{
	using Melbenex.Tam.Periphery;
	using System;

	/// <summary>
	/// Flash ROM status register of Micron N25Q128A13EF840E.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This data structure is device-specific. Application code should use <see cref="FlashRom"/>
	/// and related classes.
	/// </para>
	/// <para>
	/// References:
	/// <list type="bullet">
	/// <item>M25P128-Datasheet.pdf</item>
	/// </list>
	/// </para>
	/// </remarks>
	struct Micron128FlashRomStatus {

		#region Types

		/// <summary>
		/// These masks follow the datasheet status byte layout. BP3 sits at bit 6, apart from
		/// BP0..BP2, which is why protection needs two masks.
		/// </summary>
		const byte

			/// <summary>
			/// If 1, a write to the status register, program or erase cycle is in progress.
			/// </summary>
			/// <remarks>
			/// Managed by hardware. Read-only.
			/// </remarks>
			MASK_WIP = 0b00000001,

			/// <summary>
			/// Set to logical 0 at power-up or after any of the following commands have completed and
			/// the device is idle: Write Status Register (WRSR), Program Page (PP), Erase Sector,
			/// Bulk Erase, Program OTP.
			/// </summary>
			MASK_WEL = 0b00000010,

			/// <summary>
			/// Defines what sectors are protected.
			/// </summary>
			MASK_BPX = 0b00011100,

			/// <summary>
			/// Defines if the protected sectors are located at the top or bottom of the memory array.
			/// </summary>
			MASK_TOP = 0b00100000,

			/// <summary>
			/// Defines what sectors are protected.
			/// </summary>
			MASK_BP3 = 0b01000000,

			/// <summary>
			/// If 1, the device is in hardware protected mode.
			/// </summary>
			MASK_SRWD = 0b10000000;

		const int OFFSET_BPX = 2;

		#endregion Types

		#region Construction

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		internal Micron128FlashRomStatus(byte rawValue) {
			this.RawValue = rawValue; }

		#endregion Construction

		#region Properties: Internal

		/// <summary>
		/// The raw value of this status.
		/// </summary>
		internal byte RawValue { get; private set; }

		#endregion Properties: Internal

		#region Properties: Flags

		/// <summary>
		/// If true, a write to the status register, program or erase cycle is in progress.
		/// </summary>
		public bool Busy { get { return (this.RawValue & MASK_WIP) != 0; } }

		/// <summary>
		/// If true, the memory accepts write commands.
		/// </summary>
		public bool WriteEnabled { get { return (this.RawValue & MASK_WEL) != 0; } }

		/// <summary>
		/// Defines what sectors are protected.
		/// </summary>
		public Micron128FlashRomProtection ProtectedSectors {
			get {
				// The protection level is BP0..BP2 from bits 2..4, with BP3 from bit 6 added as 8.
				// For example, a raw value of 0x5C gives 7 + 8 = 15.
				var result = (this.RawValue & MASK_BPX) >> OFFSET_BPX;
				if ((this.RawValue & MASK_BP3) != 0) result += 8;
				return (Micron128FlashRomProtection)result;
			}
			set {
				// This first clears all four protect bits and writes the low three bits of the
				// value. BP3 is then set or cleared from bit 3 of the value, so values above 15
				// lose their upper bits.
				this.RawValue = (byte)((this.RawValue & ~(MASK_BPX|MASK_BP3)) | (((int)value & 7) << OFFSET_BPX));
				if ((int)value >= 8) {
					this.RawValue |= MASK_BP3;
				} else {
					// The unchecked cast is needed because ~MASK_BP3 is a negative int that cannot
					// convert to byte at compile time.
					this.RawValue &= unchecked((byte)~MASK_BP3);
				}
			}
		}

		/// <summary>
		/// If true, the block protect bits start at the bottom.
		/// </summary>
		public bool Bottom {
			get {
				// Bottom reads the TOP mask bit as stored. Its meaning is taken from the property
				// comment, not from the mask name.
				return (this.RawValue & MASK_TOP) != 0;
			}
			set {
				if (value) {
					this.RawValue |= MASK_TOP;
				} else {
					this.RawValue &= unchecked((byte)~MASK_TOP);
				}
			}
		}

		/// <summary>
		/// If true, the status registers are write-protected.
		/// </summary>
		public bool StatusRegistersWriteDisabled {
			get {
				return (this.RawValue & MASK_SRWD) != 0;
			}
			set {
				if (value) {
					this.RawValue |= MASK_SRWD;
				} else {
					this.RawValue &= unchecked((byte)~MASK_SRWD);
				}
			}
		}

		#endregion Properties: Flags
	}
}
