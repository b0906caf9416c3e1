/*
 * Wraps raw 32-bit EnDat register words in two structs that decode and encode their bit fields.
 * The status-register struct is read-only and turns its two fields, bits 0-7 and bits 8-31, into
 * seconds at 10 ns per count. The control-register struct is built either from a raw word or from
 * separate flags. Each property reads or changes only its own masked bits in the shared raw word,
 * and RawValue returns the combined word.
 */
using System;

namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// Defines EnDat status register 0.
	/// </summary>
	internal struct EndatStatusRegister0Value {

		/// <summary>
		/// Shift that brings the 24-bit packet time field in bits 8-31 down to bit 0.
		/// </summary>
		private const int PACKET_TIME_OFFSET = 8;
		private const uint CABLE_DELAY_MASK = 0x0000_00FF;
		private const uint PACKET_TIME_MASK = 0xFFFF_FF00;

		private const float TEN_NANO_SECONDS = 1e-8f;

		private readonly uint _rawValue;

        internal EndatStatusRegister0Value(uint rawValue) {
			_rawValue = rawValue;
        }

		/// <summary>
		/// The low byte counts 10 ns steps, so raw 0x0000_0032 (50) gives 5e-7 s.
		/// </summary>
		public float MeasuredCableDelay => (float)(_rawValue & CABLE_DELAY_MASK) * TEN_NANO_SECONDS;

		/// <summary>
		/// Raw 0x0000_6400 is masked and shifted to 0x64 (100 counts), which gives 1e-6 s.
		/// </summary>
		public float MeasuredPacketTime => (float)((_rawValue & PACKET_TIME_MASK) >> PACKET_TIME_OFFSET) * TEN_NANO_SECONDS;
	}

	/// <summary>
	/// Defines EnDat control register 2.
	/// </summary>
	internal struct EndatControlRegister2Value {

		private const byte MAX_DOWNSAMPLING = 7;
		private const int DOWNSAMPLING_OFFSET = 8;

		private const uint ENABLE_ENDAT_MASK = 0x0000_0001;
		private const uint CLEAR_ERROR_MASK = 0x0000_0002;
		private const uint ENABLE_ADDITIONAL_INFO_1_MASK = 0x0000_0004;
		private const uint ENABLE_ADDITIONAL_INFO_2_MASK = 0x0000_0008;
		private const uint ENABLE_CYCLE_MASK = 0x0000_0010;
		private const uint DOWNSAMPLING_MASK = 0x0000_0700;

		private uint _rawValue;

		internal EndatControlRegister2Value(uint rawValue) {
			_rawValue = rawValue;
		}

		public EndatControlRegister2Value(bool enableEndat, bool clearErrors, bool enableAdditionalInfo1, bool enableAdditionalInfo2, bool enableCycle, byte downsampling) {
			// The field is zeroed first because a struct constructor must assign every field
			// before it calls the property setters.
			this._rawValue = 0;
			this.EnableEndat = enableEndat;
			this.EnableCycle = enableCycle;
			this.ClearErrors = clearErrors;
			this.EnableAdditionalInfo1 = enableAdditionalInfo1;
			this.EnableAdditionalInfo2 = enableAdditionalInfo2;
			// Downsampling is set last, and its setter throws for values above 7.
			this.Downsampling = downsampling;
		}

		internal uint RawValue => _rawValue;

		public bool EnableEndat {
			get {
				// Each flag getter checks that the masked bit equals the mask, and each setter ORs
				// the bit in or ANDs it out, leaving all other bits as they were.
				return ((_rawValue & ENABLE_ENDAT_MASK) == ENABLE_ENDAT_MASK);
			}
			set {
				if (value) {
					_rawValue |= ENABLE_ENDAT_MASK;
				} else {
					_rawValue &= ~ENABLE_ENDAT_MASK;
				}
			}
		}

		public bool ClearErrors {
			get {
				return ((_rawValue & CLEAR_ERROR_MASK) == CLEAR_ERROR_MASK);
			}
			set {
				if (value) {
					_rawValue |= CLEAR_ERROR_MASK;
				} else {
					_rawValue &= ~CLEAR_ERROR_MASK;
				}
			}
		}

		public bool EnableAdditionalInfo1 {
			get {
				return ((_rawValue & ENABLE_ADDITIONAL_INFO_1_MASK) == ENABLE_ADDITIONAL_INFO_1_MASK);
			}
			set {
				if (value) {
					_rawValue |= ENABLE_ADDITIONAL_INFO_1_MASK;
				} else {
					_rawValue &= ~ENABLE_ADDITIONAL_INFO_1_MASK;
				}
			}
		}

		public bool EnableAdditionalInfo2 {
			get {
				return ((_rawValue & ENABLE_ADDITIONAL_INFO_2_MASK) == ENABLE_ADDITIONAL_INFO_2_MASK);
			}
			set {
				if (value) {
					_rawValue |= ENABLE_ADDITIONAL_INFO_2_MASK;
				} else {
					_rawValue &= ~ENABLE_ADDITIONAL_INFO_2_MASK;
				}
			}
		}

		public bool EnableCycle {
			get {
				return ((_rawValue & ENABLE_CYCLE_MASK) == ENABLE_CYCLE_MASK);
			}
			set {
				if (value) {
					_rawValue |= ENABLE_CYCLE_MASK;
				} else {
					_rawValue &= ~ENABLE_CYCLE_MASK;
				}
			}
		}

		public byte Downsampling {
			get {
				return (byte)((_rawValue & DOWNSAMPLING_MASK) >> DOWNSAMPLING_OFFSET);
			}
			set {
				// The field is three bits wide (bits 8-10), so only values 0 to 7 fit.
				if (value > MAX_DOWNSAMPLING) {
					throw new ArgumentOutOfRangeException(nameof(value), string.Format(System.Globalization.CultureInfo.InvariantCulture, "The downsampling value must be between 0 and {0}", MAX_DOWNSAMPLING));
				}

				// The old field is cleared first so its bits do not mix into the new value; for
				// example, 5 becomes 0x500.
				_rawValue &= ~DOWNSAMPLING_MASK;
				_rawValue |= ((uint)value << DOWNSAMPLING_OFFSET) & DOWNSAMPLING_MASK;
			}
		}
	}
}
