namespace Melbenex.Tam.Periphery;

using System;
using System.Globalization;

/// <summary>
/// A structure for the raw value of the first control register in
/// the EnDat device with a mapping to properties.
/// </summary>
internal struct EndatControlRegister1Value {

	/// <summary>
	/// Represents the upper bound of the <see cref="StrobeDelay"/>.
	/// To this value belongs the maximal value of 65535,
	/// encoded in <see cref="STROBE_DELAY_MASK"/>,
	/// multiplied by <see cref="TEN_NANO_SECONDS"/>.
	/// </summary>
	public const float MAX_STROBE_DELAY = 0.00065535f;

	/// <summary>
	/// Represents the upper bound of the <see cref="CableDelay"/>.
	/// To this value belongs the maximal value of 255,
	/// encoded in <see cref="CABLE_DELAY_MASK"/>,
	/// multiplied by <see cref="TEN_NANO_SECONDS"/>.
	/// </summary>
	public const float MAX_CABLE_DELAY = 0.00000255f;

	/// <summary>
	/// Represents the upper bound of the <see cref="LengthPosition"/> in bits.
	/// </summary>
	public const byte MAX_LENGTH_POSITION = 47;

	/// <summary>
	/// The left shift width of the value of cable delay.
	/// </summary>
	const int CABLE_DELAY_OFFSET = 16;

	/// <summary>
	/// The left shift width of the value of length position.
	/// </summary>
	const int LENGTH_POSITION_OFFSET = 24;

	/// <summary>
	/// The mask to catch the raw value of the strobe delay.
	/// </summary>
	const UInt32 STROBE_DELAY_MASK = (1u << 16) - 1;

	/// <summary>
	/// The mask to catch the raw value of the cable delay.
	/// </summary>
	const UInt32 CABLE_DELAY_MASK = ((1u << 8) - 1) << CABLE_DELAY_OFFSET;

	/// <summary>
	/// The mask to catch the raw value of the length position.
	/// </summary>
	const UInt32 LENGTH_POSITION_MASK = ((1u << 8) - 1) << LENGTH_POSITION_OFFSET;

	/// <summary>
	/// This is the size of one raw tick for every delay field. Raw values are counts of 10 ns.
	/// </summary>
	const float TEN_NANO_SECONDS = 1e-8f;

	uint _rawValue;

	/// <summary>
	/// Initializes a new instance of the <see cref="EndatControlRegister1Value"/> structure
	/// with the given raw value.
	/// </summary>
	/// <param name="rawValue">The raw value of control register 1.</param>
	internal EndatControlRegister1Value(uint rawValue) {
		// The raw value is kept as it is, with no range check. Any bits outside the three fields,
		// bits 24..31 beyond 47 included, are stored unchanged.
		_rawValue = rawValue;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="EndatControlRegister1Value"/> structure
	/// with the given delay and timing values.
	/// </summary>
	/// <param name="strobeDelay">
	/// The target link strobe delay in seconds.
	/// </param>
	/// <param name="cableDelay">
	/// The link cable delay in seconds.
	/// </param>
	/// <param name="encoderCounterWidth">
	/// The position length in bits.
	/// </param>
	public EndatControlRegister1Value(float strobeDelay, float cableDelay, byte encoderCounterWidth) {
		// A struct constructor must assign every field before it calls the property setters.
		// Starting from zero also means every unset bit reads as 0.
		_rawValue = 0;
		StrobeDelay = strobeDelay;
		CableDelay = cableDelay;
		LengthPosition = encoderCounterWidth;
	}

	/// <summary>
	/// The raw value of control register 1.
	/// </summary>
	internal uint RawValue {
		get {return _rawValue; }
	}

	/// <summary>
	/// Gets or sets the Endat strobe delay in seconds.
	/// </summary>
	public float StrobeDelay {
		get {
			return (_rawValue & STROBE_DELAY_MASK) * TEN_NANO_SECONDS;
		}
		set {
			// This check runs before anything is written, so an out-of-range value leaves the raw
			// value unchanged.
			if(value < 0 || value > MAX_STROBE_DELAY) {
				throw new ArgumentOutOfRangeException("value", string.Format(CultureInfo.InvariantCulture, "The strobe delay must be between 0 and {0} seconds", MAX_STROBE_DELAY));
			}
			// This rounds to whole 10 ns ticks. For example, 1.234e-6 s becomes 123 and reads back
			// as 1.23e-6 s. The Min guards against a float rounding just above MAX_STROBE_DELAY
			// producing 65536, which would spill into the cable delay bits.
			var rawStrobeDelay = (uint)Math.Min(65535f, Math.Round(value / TEN_NANO_SECONDS));
			_rawValue &= ~STROBE_DELAY_MASK;
			_rawValue |= rawStrobeDelay & STROBE_DELAY_MASK;
		}
	}

	/// <summary>
	/// Gets or sets the Endat cable delay in seconds.
	/// </summary>
	public float CableDelay {
		get {
			return ((_rawValue & CABLE_DELAY_MASK) >> CABLE_DELAY_OFFSET) * TEN_NANO_SECONDS;
		}
		set {
			if(value < 0 || value > MAX_CABLE_DELAY) {
				throw new ArgumentOutOfRangeException("value", string.Format(CultureInfo.InvariantCulture,
					"The cable delay must be between 0 and {0} seconds", MAX_CABLE_DELAY));
			}
			// 1.5e-6 s gives 150 ticks in bits 16..23. The clamp to 255 keeps a value at the float
			// limit from reaching bit 24, which holds the length position.
			var rawCableDelay = (uint)Math.Min(255f, Math.Round(value / TEN_NANO_SECONDS));
			_rawValue &= ~CABLE_DELAY_MASK;
			_rawValue |= (rawCableDelay << CABLE_DELAY_OFFSET) & CABLE_DELAY_MASK;
		}
	}

	/// <summary>
	/// Gets or sets the Endat position length in bits.
	/// </summary>
	public byte LengthPosition {
		get {
			return (byte)((_rawValue & LENGTH_POSITION_MASK) >> LENGTH_POSITION_OFFSET);
		}
		set {
			// A byte is never negative, so only the upper bound of 47 bits can fail.
			if(value < 0 || value > MAX_LENGTH_POSITION) {
				var message = string.Format(CultureInfo.InvariantCulture, "The position length must be between 0 and {0} bits", MAX_LENGTH_POSITION);
				throw new ArgumentOutOfRangeException("value", message);
			}

			_rawValue &= ~LENGTH_POSITION_MASK;
			// The field is 8 bits wide at bit 24, but the setter allows values up to 47 only.
			_rawValue |= ((uint)value << LENGTH_POSITION_OFFSET) & LENGTH_POSITION_MASK;
		}
	}
}

/// <summary>
/// A structure for the raw value of the zeroth control register in
/// the EnDat device with a mapping to properties.
/// </summary>
public struct EndatControlRegister0Value {
	const int START_TIMING_OFFSET = 16;

	const UInt32 CLOCK_MASK = (1u << 16) - 1;
	const UInt32 START_TIMING_MASK = ((1u << 16) - 1) << START_TIMING_OFFSET;

	const float TEN_NANO_SECONDS = 1e-8f;

	uint _rawValue;

	/// <summary>
	/// Initializes a new instance of the <see cref="EndatControlRegister0Value"/> structure
	/// with the given raw value.
	/// </summary>
	/// <param name="rawValue">The raw value.</param>
	internal EndatControlRegister0Value(uint rawValue) {
		_rawValue = rawValue;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="EndatControlRegister0Value"/> structure
	/// with the given delay and timing values.
	/// </summary>
	/// <param name="clockPeriod">
	/// The Endat clock period in seconds.
	/// </param>
	/// <param name="startTiming">
	/// The Endat start timing in seconds.
	/// </param>
	public EndatControlRegister0Value(float clockPeriod, float startTiming) {
		_rawValue = 0;
		ClockPeriod = clockPeriod;
		StartTiming = startTiming;
	}

	/// <summary>
	/// The raw value of control register 0.
	/// </summary>
	internal uint RawValue {
		get {return _rawValue; }
	}

	/// <summary>
	/// Gets or sets the Endat clock period in seconds.
	/// </summary>
	public float ClockPeriod {
		get {
			return (_rawValue & CLOCK_MASK) * TEN_NANO_SECONDS;
		}
		set {
			if (value < 0)
				throw new ArgumentOutOfRangeException(nameof(value), "clockPeriod", "The clock period must be a non-negative value");
			// The raw clock is clamped to 14..1000 ticks of 10 ns, so 0.05e-6 s gives 5 and is
			// stored as 14, and 20e-6 s gives 2000 and is stored as 1000. The getter may therefore
			// return a value other than the one set.
			var rawClock = Math.Min(1000, Math.Max(14, (uint)Math.Round(value / TEN_NANO_SECONDS)));
			// Each setter must keep only the other field's bits. Masking with START_TIMING_MASK
			// clears the clock bits and leaves the start timing in place, so the order of the two
			// constructor assignments does not matter.
			_rawValue &= START_TIMING_MASK;
			_rawValue |= rawClock & CLOCK_MASK;
		}
	}

	/// <summary>
	/// Gets or sets the Endat start timing in seconds.
	/// </summary>
	public float StartTiming {
		get {
			return ((_rawValue & START_TIMING_MASK) >> START_TIMING_OFFSET) * TEN_NANO_SECONDS;
		}
		set {
			if (value < 0)
				throw new ArgumentOutOfRangeException(nameof(value), "startTiming", "The start timing must be a non-negative value");
			// The raw start timing is clamped to 200..1000 ticks, i.e. 2 µs..10 µs. An input of
			// 1e-6 s gives 100 ticks, which is stored as 200 and read back as 2e-6 s.
			var rawStartTiming = Math.Min(1000, Math.Max(200, (uint)Math.Round(value / TEN_NANO_SECONDS)));
			// This keeps only the clock bits, clearing the old start timing before the new value
			// is ORed in.
			_rawValue &= CLOCK_MASK;
			_rawValue |= (rawStartTiming << START_TIMING_OFFSET) & START_TIMING_MASK;
		}
	}
}

/// <summary>
/// A structure for the secondary data in the additional receive registers
/// in the EnDat device with a mapping to properties.
/// </summary>
public struct EndatAdditionalReceiveValue {

	const UInt32 DATA_MASK = (1u << 16) - 1;
	const UInt32 ADDRESS_MASK = ((1u << 8) - 1) << ADDRESS_OFFSET;
	const UInt32 CRC_ERROR_MASK = 1u << 24;
	const int ADDRESS_OFFSET = 16;

	internal EndatAdditionalReceiveValue(UInt32 receiveValue2, UInt32 receiveValue3) {
		ReceiveValue2 = receiveValue2;
		ReceiveValue3 = receiveValue3;
	}

	/// <summary>
	/// The raw value2 of the register.
	/// </summary>
	internal UInt32 ReceiveValue2 { get; }

	/// <summary>
	/// The raw value3 of the register.
	/// </summary>
	internal UInt32 ReceiveValue3 { get; }

	/// <summary>
	/// Gets the raw data value read from the Endat device.
	/// </summary>
	public UInt16 Data1 => (UInt16)(ReceiveValue3 & DATA_MASK);

	/// <summary>
	/// Gets the raw parameter address of the Endat device.
	/// </summary>
	public byte Address1 => (byte)((ReceiveValue3 & ADDRESS_MASK) >> ADDRESS_OFFSET);

	/// <summary>
	/// Gets a value indicating whether a CRC error was detected by the Endat drive.
	/// </summary>
	public bool HasCrcError1 => (ReceiveValue3 & CRC_ERROR_MASK) == (CRC_ERROR_MASK);

	/// <summary>
	/// Gets the raw data value read from the Endat device.
	/// </summary>
	public ushort Data2 => (UInt16)(ReceiveValue2 & DATA_MASK);

	/// <summary>
	/// Gets the raw parameter address of the Endat device.
	/// </summary>
	public byte Address2 => (byte)((ReceiveValue2 & ADDRESS_MASK) >> ADDRESS_OFFSET);

	/// <summary>
	/// Gets a value indicating whether a CRC error was detected by the Endat drive.
	/// </summary>
	public bool HasCrcError2 => (ReceiveValue2 & CRC_ERROR_MASK) == (CRC_ERROR_MASK);
}

/// <summary>
/// A structure for the raw values of the datagram in te receive register
/// in the EnDat device with a mapping to properties. It has the layout
/// as follows:
///	<code>
/// 0-15     | 16-21  | 22   | 23   | 24  | 25-31
/// Position | OpMode | Err1 | Err2 | CRC | -----
///<p/>
///     0-15     | 16-23    | 24-31
///     Data     | Address  | -----
/// </code>
/// </summary>
public struct EndatReceiveValue {
	readonly uint _receiveValue0;
	readonly uint _receiveValue1;
	const int ENDAT_MODE_OFFSET = 16;
	const int ADDRESS_OFFSET = 16;
	const UInt32 ENDAT_MODE_MASK = ((1u << 6) - 1) << ENDAT_MODE_OFFSET;
	const UInt32 ADDRESS_MASK = ((1u << 8) - 1) << ADDRESS_OFFSET;
	const UInt32 DATA_MASK = (1u << 16) - 1;
	const UInt32 POSITION_MASK = (1u << 16) - 1;
	const UInt32 TEST_MASK = (1u << 8) - 1;
	const UInt32 ERROR_1_MASK = 1u << 22;
	const UInt32 ERROR_2_MASK = 1u << 23;
	const UInt32 CRC_ERROR_MASK = 1u << 24;

	internal EndatReceiveValue(uint receiveValue0, uint receiveValue1) {
		_receiveValue0 = receiveValue0;
		_receiveValue1 = receiveValue1;
	}

	/// <summary>
	/// Gets a descriptor representing no readable response from the Endat device.
	/// </summary>
	public static EndatReceiveValue None {
		// A pair of zeros reads as position 0, Mode 0 and no error bits set.
		get { return new EndatReceiveValue(0, 0); }
	}

	/// <summary>
	/// Gets the raw value0 of the register.
	/// </summary>
	internal UInt32 ReceiveValue0 {
		get { return _receiveValue0; }
	}

	/// <summary>
	/// Gets the raw value1 of the register.
	/// </summary>
	internal uint ReceiveValue1 {
		get { return _receiveValue1; }
	}

	/// <summary>
	/// Gets the raw position value read from the Endat device.
	/// </summary>
	public UInt64 Position => ((_receiveValue1 & (UInt64)POSITION_MASK) << 32) | _receiveValue0;

	/// <summary>
	/// Gets the raw test bits read from the Endat device in mode 9.
	/// </summary>
	public UInt64 Test => ((_receiveValue1 & (UInt64)TEST_MASK) << 32) | _receiveValue0;

	/// <summary>
	/// Gets the raw data value read from the Endat device.
	/// </summary>
	public UInt16 Data => (UInt16)(_receiveValue0 & DATA_MASK);

	/// <summary>
	/// Gets the raw parameter address of the Endat device.
	/// </summary>
	public byte Address => (byte)((_receiveValue0 & ADDRESS_MASK) >> ADDRESS_OFFSET);

	/// <summary>
	/// Gets the received Endat mode.
	/// </summary>
	public EndatMode Mode => (EndatMode)((_receiveValue1 & ENDAT_MODE_MASK) >> ENDAT_MODE_OFFSET);

	/// <summary>
	/// Gets a value indicating whether error bit 1 is set.
	/// </summary>
	public bool HasError1 => (_receiveValue1 & ERROR_1_MASK) == ERROR_1_MASK;

	/// <summary>
	/// Gets a value indicating whether error bit 2 is set.
	/// </summary>
	public bool HasError2 => (_receiveValue1 & ERROR_2_MASK) == ERROR_2_MASK;

	/// <summary>
	/// Gets a value indicating whether a CRC error was detected by the Endat drive.
	/// </summary>
	public bool HasCrcError => (_receiveValue1 & CRC_ERROR_MASK) == CRC_ERROR_MASK;
}

///<summary>
/// A structure for the raw values of the command in te send register
/// in the EnDat device with a mapping to properties.
/// It has the layout as follows:
///	<code>
/// 0-15 | 16-23   | 24-31  | 24-28 | 20-24      | 29-30      - data with mode; 
/// Data | Address | EndatMode | 01011 | Selection1 | Selection2 - mode 4
/// Data | Address | EndatMode | 01111 | -------    | -------    - mode 5
/// Data | Address | EndatMode | 00111 | -------    | -------    - mode 7
/// Data | Address | EndatMode | 01101 | -------    | -------    - mode 9
/// Data | Address | EndatMode | 01110 | -------    | -------    - mode 17
///</code>
/// </summary>
internal struct EndatSendValue {
	const int ENDAT_MODE_OFFSET = 24;
	const int ADDRESS_OFFSET = 16;
	const UInt32 ENDAT_MODE_MASK = ((1u << 6) - 1) << ENDAT_MODE_OFFSET;
	const UInt32 ADDRESS_MASK = ((1u << 8) - 1) << ADDRESS_OFFSET;
	const UInt32 DATA_MASK = (1u << 16) - 1;

	/// <summary>
	/// Creates a structure from the given raw value of the send register.
	/// </summary>
	/// <param name="rawValue">The raw value of the register.</param>
	internal EndatSendValue(uint rawValue) {
		RawValue = rawValue;
	}

	/// <summary>
	/// Creates a structure for the raw values of the command in te send register
	/// in the EnDat device with a mapping to properties.
	/// </summary>
	/// <param name="mode">The Endat mode</param>
	/// <param name="address">The parameter address of the selected register</param>
	/// <param name="data">The data to be written to the register.</param>
	public EndatSendValue(EndatMode mode, byte address, ushort data) {
		// The auto-property must be assigned before the setters can be called in a struct
		// constructor. Mode, Address and Data touch separate bits, so their order does not matter.
		RawValue = 0;
		Mode = mode;
		Address = address;
		Data = data;
	}

	/// <summary>
	/// Gets the raw value of the register.
	/// </summary>
	internal uint RawValue { get; private set; }

	/// <summary>
	/// Gets or sets the Endat transmission mode.
	/// </summary>
	public EndatMode Mode {
		get {
			return (EndatMode)((RawValue & ENDAT_MODE_MASK) >> ENDAT_MODE_OFFSET);
		}
		set {
			// Clearing the field first lets a later Mode assignment replace the old mode instead
			// of ORing into it. The mask keeps six bits from bit 24, so enum values above 63 lose
			// their high bits.
			RawValue &= ~ENDAT_MODE_MASK;
			RawValue |= ((uint)value << ENDAT_MODE_OFFSET) & ENDAT_MODE_MASK;
		}
	}

	/// <summary>
	/// Gets or sets the parameter address of the Endat device.
	/// </summary>
	public byte Address {
		get {
			return (byte)((RawValue & ADDRESS_MASK) >> ADDRESS_OFFSET);
		}
		set {
			RawValue &= ~ADDRESS_MASK;
			// The byte shifted by 16 always fits the mask, so the data and mode bits stay
			// untouched.
			RawValue |= ((uint)value << ADDRESS_OFFSET) & ADDRESS_MASK;
		}
	}

	/// <summary>
	/// Gets or sets the raw data value of the Endat device.
	/// </summary>
	public ushort Data {
		get {
			return (ushort)(RawValue & DATA_MASK);
		}
		set {
			RawValue &= ~DATA_MASK;
			// A ushort always fits within the 16-bit data mask.
			RawValue |= (value & DATA_MASK);
		}
	}
}
