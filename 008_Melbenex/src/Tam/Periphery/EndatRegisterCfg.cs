using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
  /// <summary>
  /// Receive register value (ReceiveValue0 and ReceiveValue1).
  /// </summary>
  public struct EndatReceiveValue {
    /// <summary>
    /// The mode field and the address field both start at bit 16. Mode is 6 bits wide (0x3f) and
    /// the address is 8 bits wide (0xff).
    /// </summary>
    private const Int32 ENDAT_MODE_OFFSET = 16;
    private const Int32 ADDRESS_OFFSET = 16;
    private const UInt32 ENDAT_MODE_MASK = 0x3fU << ENDAT_MODE_OFFSET;
    private const UInt32 ADDRESS_MASK = 0xff << ADDRESS_OFFSET;
    private const UInt32 DATA_MASK = UInt16.MaxValue;
    /// <summary>
    /// Only the low 16 bits of ReceiveValue0 belong to the position. The rest of the position comes
    /// from ReceiveValue1.
    /// </summary>
    private const UInt32 POSITION_MASK = UInt16.MaxValue;
    /// <summary>
    /// The test bits are the low 8 bits of ReceiveValue0, so they share bits with the low part of
    /// the position.
    /// </summary>
    private const UInt32 TEST_MASK = (1 << 8) - 1;
    /// <summary>
    /// The error flags sit at bits 22, 23 and 24, above the 16-bit position or data part of the
    /// register.
    /// </summary>
    private const UInt32 ERROR_1_MASK = 1 << 22;
    private const UInt32 ERROR_2_MASK = 1 << 23;
    private const UInt32 CRC_ERROR_MASK = 1 << 24;

    /// <summary>
    /// Both raw words are kept exactly as read, and every property decodes them on demand. An
    /// all-zero pair is what None holds.
    /// </summary>
    private readonly UInt32 _receiveValue0;
    private readonly UInt32 _receiveValue1;

    internal EndatReceiveValue(UInt32 receiveValue0, UInt32 receiveValue1) {
      _receiveValue0 = receiveValue0;
      _receiveValue1 = receiveValue1;
    }

    /// <summary>
    /// Gets a invalid instance.
    /// </summary>
    public static EndatReceiveValue None { get; } = new EndatReceiveValue(0, 0);

    /// <summary>
    /// Gets the internal register content.
    /// </summary>
    internal UInt32 ReceiveValue0 => _receiveValue0;

    /// <summary>
    /// Gets the internal register content.
    /// </summary>
    internal UInt32 ReceiveValue1 => _receiveValue1;

    /// <summary>
    /// Gets the encoder position.
    /// </summary>
    public UInt64 Position {
      get {
        // Widening to 64 bits first lets ReceiveValue1 be shifted by 16 without losing its top
        // bits, so the position can be up to 48 bits wide.
        var p = (UInt64)(_receiveValue0 & POSITION_MASK);
        // For example, ReceiveValue0 = 0x0000_1234 and ReceiveValue1 = 0x0000_ABCD give the
        // position 0xABCD_1234.
        p |= (UInt64)_receiveValue1 << 16;
        return p;
      }
    }

    /// <summary>
    /// Gets test bits.
    /// </summary>
    public UInt64 Test => _receiveValue0 & TEST_MASK;

    /// <summary>
    /// Gets data.
    /// </summary>
    public UInt16 Data => (UInt16)(_receiveValue0 & DATA_MASK);

    /// <summary>
    /// Gets the address.
    /// </summary>
    public Byte Address => (Byte)((_receiveValue0 & ADDRESS_MASK) >> ADDRESS_OFFSET);

    /// <summary>
    /// Gets transfer mode to read position
    /// </summary>
    public EndatMode Mode => (EndatMode)((_receiveValue0 & ENDAT_MODE_MASK) >> ENDAT_MODE_OFFSET);

    /// <summary>
    /// Gets whether encoder error 1 occurred.
    /// </summary>
    public Boolean HasError1 => (_receiveValue0 & ERROR_1_MASK) != 0;

    /// <summary>
    /// Gets whether encoder error 2 occurred.
    /// </summary>
    public Boolean HasError2 => (_receiveValue0 & ERROR_2_MASK) != 0;

    /// <summary>
    /// Gets whether encoder CRC Error occurred.
    /// </summary>
    public Boolean HasCrcError => (_receiveValue0 & CRC_ERROR_MASK) != 0;
  }

  /// <summary>
  /// Receive register value (ReceiveValue2 and ReceiveValue3).
  /// </summary>
  public struct EndatAdditionalReceiveValue {
    /// <summary>
    /// Layout of each additional word: data in bits 0..15, its address in bits 16..23, and a CRC
    /// error flag in bit 24.
    /// </summary>
    private const Int32 ADDRESS_OFFSET = 16;
    private const UInt32 DATA_MASK = UInt16.MaxValue;
    private const UInt32 ADDRESS_MASK = 0xff << ADDRESS_OFFSET;
    private const UInt32 CRC_ERROR_MASK = 1 << 24;

    private readonly UInt32 _receiveValue2;
    private readonly UInt32 _receiveValue3;

    internal EndatAdditionalReceiveValue(UInt32 receiveValue2, UInt32 receiveValue3) {
      _receiveValue2 = receiveValue2;
      _receiveValue3 = receiveValue3;
    }

    /// <summary>
    /// Gets the internal Register Content.
    /// </summary>
    internal UInt32 ReceiveValue2 => _receiveValue2;

    /// <summary>
    /// Gets the internal Register Content.
    /// </summary>
    internal UInt32 ReceiveValue3 => _receiveValue3;

    /// <summary>
    /// Gets Data 1.
    /// </summary>
    public UInt16 Data1 => (UInt16)(_receiveValue2 & DATA_MASK);

    /// <summary>
    /// Gets the Address of Data 1.
    /// </summary>
    public Byte Address1 => (Byte)((_receiveValue2 & ADDRESS_MASK) >> ADDRESS_OFFSET);

    /// <summary>
    /// Gets whether an encoder CRC Error occurred getting Data 1.
    /// </summary>
    public Boolean HasCrcError1 => (_receiveValue2 & CRC_ERROR_MASK) != 0;

    /// <summary>
    /// Gets Data 2.
    /// </summary>
    public UInt16 Data2 => (UInt16)(_receiveValue3 & DATA_MASK);

    /// <summary>
    /// Gets the Address of Data 2.
    /// </summary>
    public Byte Address2 => (Byte)((_receiveValue3 & ADDRESS_MASK) >> ADDRESS_OFFSET);

    /// <summary>
    /// Gets whether an encoder CRC Error occurred getting Data 2.
    /// </summary>
    public Boolean HasCrcError2 => (_receiveValue3 & CRC_ERROR_MASK) != 0;
  }

  /// <summary>
  /// Control Register 0 value.
  /// </summary>
  public struct EndatControlRegister0Value {
    /// <summary>
    /// Layout: clock period count in bits 0..15 and start timing count in bits 16..31. Both are in
    /// 10 ns steps and stored as the count minus one.
    /// </summary>
    private const Int32 START_TIMING_OFFSET = 16;

    private const UInt32 CLOCK_MASK = UInt16.MaxValue;
    private const UInt32 START_TIMING_MASK = (UInt32)UInt16.MaxValue << START_TIMING_OFFSET;

    /// <summary>
    /// One count is 10 ns, so a stored value n means (n + 1) × 10 ns. The smallest count, 0,
    /// already means 10 ns.
    /// </summary>
    private const Single TEN_NANO_SECONDS = 1e-8f;

    private UInt32 _rawValue;

    internal EndatControlRegister0Value(UInt32 rawValue) {
      _rawValue = rawValue;
    }

    /// <summary>
    /// Creates a instance.
    /// </summary>
    /// <param name="clockPeriod">Clock Period ("Periodendauer", "Striding time") in seconds with a resolution of 10 ns. 100 ns .. 330 µs.</param>
    /// <param name="startTiming">Time in seconds until the Clock-Period has elapsed for the first time with a resolution of 10 ns. 100 ns .. 640 µs.</param>
    public EndatControlRegister0Value(Single clockPeriod, Single startTiming) {
      // For example, clockPeriod = 1 µs gives 1e-6 / 1e-8 − 1 = 99 in the low half. startTiming =
      // 2 µs gives 199 in the high half. Rounding comes before the cast so that float error such
      // as 99.9999 does not truncate to 98.
      _rawValue = ((UInt32)(UInt16)Math.Round(startTiming / TEN_NANO_SECONDS - 1) << START_TIMING_OFFSET) |
        (UInt16)Math.Round(clockPeriod / TEN_NANO_SECONDS - 1);
    }

    /// <summary>
    /// Gets the internal raw value.
    /// </summary>
    internal UInt32 RawValue => _rawValue;

    /// <summary>
    /// Gets or sets the clock period ("Periodendauer", "Striding time") in seconds
    /// with a resolution of 10 ns. 100 ns (Minimum) .. 330 µs (Dependent on the encoder).
    /// </summary>
    public Single ClockPeriod {
      // Undoes the minus-one encoding: a raw count of 99 reads back as (99 + 1) × 10 ns = 1 µs.
      get => ((_rawValue & CLOCK_MASK) + 1) * TEN_NANO_SECONDS;
      set {
        // The value is cast to 16 bits, so only periods up to 65536 × 10 ns = 655.36 µs fit in the
        // field.
        var data = (UInt16)Math.Round((double)(value / TEN_NANO_SECONDS - 1));
        // The old field is cleared first so that bits left from the previous period cannot mix
        // into the new one through the OR.
        _rawValue &= ~CLOCK_MASK;
        _rawValue |= data;
      }
    }

    /// <summary>
    /// Gets or sets the time in seconds until the Clock-Period has elapsed for the first time with a resolution of 10 ns.
    /// 100 ns (Minimum) .. 640 µs (Maximum).
    /// </summary>
    public Single StartTiming {
      // This is the same formula as for the clock period, written as count × 10 ns + 10 ns.
      get => ((_rawValue & START_TIMING_MASK) >> START_TIMING_OFFSET) * TEN_NANO_SECONDS + TEN_NANO_SECONDS;
      set {
        // The value is cast to UInt16 before being shifted, so the start timing cannot reach into
        // the clock field below it.
        var data = (UInt16)Math.Round((double)(value / TEN_NANO_SECONDS - 1));
        _rawValue &= ~START_TIMING_MASK;
        _rawValue |= (UInt32)data << START_TIMING_OFFSET;
      }
    }
  }

  /// <summary>
  /// Control Register 1 value.
  /// </summary>
  internal struct EndatControlRegister1Value {
    /// <summary>
    /// Layout: strobe delay in bits 0..15, cable delay in bits 16..23 and the position length in
    /// bits 24..31. Each field is stored as its value minus one.
    /// </summary>
    private const Int32 CABLE_DELAY_OFFSET = 16;
    private const Int32 LENGTH_POSITION_OFFSET = 24;

    private const UInt32 STROBE_DELAY_MASK = UInt16.MaxValue;
    private const UInt32 CABLE_DELAY_MASK = 0xff << CABLE_DELAY_OFFSET;
    private const UInt32 LENGTH_POSITION_MASK = 0xffU << LENGTH_POSITION_OFFSET;

    private const Single TEN_NANO_SECONDS = 1e-8f;

    /// <summary>
    /// 6.5535e-4 s is 65535 steps of 10 ns, which is the largest period a 16-bit field describes
    /// under the (n + 1) encoding, minus one step.
    /// </summary>
    public const Single MAX_STROBE_DELAY = 6.5535e-4f;
    /// <summary>
    /// 2.55e-6 s is 255 steps of 10 ns and matches the 8-bit cable delay field.
    /// </summary>
    public const Single MAX_CABLE_DELAY = 2.55e-6f;
    public const Byte MAX_LENGTH_POSITION = 47;

    private UInt32 _rawValue;

    internal EndatControlRegister1Value(UInt32 rawValue) {
      _rawValue = rawValue;
    }

    /// <summary>
    /// Creates a instance.
    /// </summary>
    /// <param name="strobeDelay">Time in seconds with a resolution of 10 ns. 100 ns .. 655.35 µs.</param>
    /// <param name="cableDelay">Time in seconds with a resolution of 10 ns. 100 ns .. 2.55 µs.</param>
    /// <param name="encoderCounterWidth">Length Position ("Datenlänge", "length of data") is specified in BYTE. 32 .. 47.</param>
    public EndatControlRegister1Value(Single strobeDelay, Single cableDelay, Byte encoderCounterWidth) {
      // For example, encoderCounterWidth = 40, cableDelay = 1 µs and strobeDelay = 2 µs pack to
      // (39 << 24) | (99 << 16) | 199. Each field holds its value minus one.
      _rawValue = ((UInt32)(encoderCounterWidth - 1) << LENGTH_POSITION_OFFSET) |
        ((UInt32)Math.Round(cableDelay / TEN_NANO_SECONDS - 1) << CABLE_DELAY_OFFSET) |
        (UInt32)Math.Round(strobeDelay / TEN_NANO_SECONDS - 1);
    }

    /// <summary>
    /// Gets the internal raw value.
    /// </summary>
    internal UInt32 RawValue => _rawValue;

    /// <summary>
    /// Gets or sets the time in seconds with a resolution of 10 ns. 100 ns .. 655.35 µs (<see cref="MAX_STROBE_DELAY"/>).
    /// </summary>
    public Single StrobeDelay {
      // A raw strobe count n reads back as n × 10 ns + 10 ns, so a count of 199 gives 2 µs.
      get => (_rawValue & STROBE_DELAY_MASK) * TEN_NANO_SECONDS + TEN_NANO_SECONDS;
      set {
        // The count is OR-ed in without a mask, so the delay must stay within MAX_STROBE_DELAY to
        // keep the count inside bits 0..15.
        var data = (UInt32)Math.Round(unchecked((double)(value / TEN_NANO_SECONDS - 1)));
        _rawValue &= ~STROBE_DELAY_MASK;
        _rawValue |= data;
      }
    }

    /// <summary>
    /// Gets or sets the time in seconds with a resolution of 10 ns. 100 ns .. 2.55 µs (<see cref="MAX_CABLE_DELAY"/>).
    /// </summary>
    public Single CableDelay {
      get => ((_rawValue & CABLE_DELAY_MASK) >> CABLE_DELAY_OFFSET) * TEN_NANO_SECONDS + TEN_NANO_SECONDS;
      set {
        // The count is shifted into bits 16..23, so the delay must stay within MAX_CABLE_DELAY
        // (count ≤ 255) to stay inside its 8-bit field.
        var data = (UInt32)Math.Round(unchecked((value / TEN_NANO_SECONDS - 1)));
        _rawValue &= ~CABLE_DELAY_MASK;
        _rawValue |= data << CABLE_DELAY_OFFSET;
      }
    }

    /// <summary>
    /// Gets or sets the length of the position in bytes. 32 .. 47 (<see cref="MAX_LENGTH_POSITION"/>).
    /// </summary>
    public Byte LengthPosition {
      // The stored value is the length minus one, so a raw value of 39 reads back as 40.
      get => (Byte)(((_rawValue & LENGTH_POSITION_MASK) >> LENGTH_POSITION_OFFSET) + 1);
      set {
        // A value of 0 would wrap to 0xFFFFFFFF here. Callers keep the length in the 32 .. 47
        // range documented for this property.
        var data = (UInt32)(value - 1);
        _rawValue &= ~LENGTH_POSITION_MASK;
        _rawValue |= data << LENGTH_POSITION_OFFSET;
      }
    }
  }

  /// <summary>
  /// Control Register 2 value.
  /// </summary>
  internal struct EndatControlRegister2Value {
    /// <summary>
    /// Downsampling has 3 bits (bits 8..10), so 7 is the largest value that fits.
    /// </summary>
    private const Byte MAX_DOWNSAMPLING = 7;

    private const Int32 DOWNSAMPLING_OFFSET = 8;

    private const UInt32 ENABLE_ENDAT_MASK = 1 << 0; // '1' starts the transfer of the EnDat data.
    private const UInt32 CLEAR_ERROR_MASK = 1 << 1; // '1' (only writing) clears the previous error flags. Monoflop.
    private const UInt32 ENABLE_ADDITIONAL_INFO_1_MASK = 1 << 2; // Enables additional data (receive register #2).
    private const UInt32 ENABLE_ADDITIONAL_INFO_2_MASK = 1 << 3; // Enables additional data (receive register #3).
    private const UInt32 ENABLE_CYCLE_MASK = 1 << 4; // If enabled, a new cycle starts after 36 ms (aka Periodic transfer mode), otherwise, the 0x07 cycle is executed periodically (aka Command transfer mode only).
    /// <summary>
    /// This mask is derived from MAX_DOWNSAMPLING, so changing that constant also changes the field
    /// width.
    /// </summary>
    private const UInt32 DOWNSAMPLING_MASK = MAX_DOWNSAMPLING << DOWNSAMPLING_OFFSET;

    private UInt32 _rawValue;

    internal EndatControlRegister2Value(UInt32 rawValue) {
      _rawValue = rawValue;
    }

    /// <summary>
    /// Creates a instance.
    /// </summary>
    /// <param name="enableEndat">Enables the EnDat communication. If <see langword="true"/>, the EnDat communications starts, otherwise it stops.</param>
    /// <param name="clearErrors">Clears the errors.</param>
    /// <param name="enableAdditionalInfo1">Enables additional information 1.</param>
    /// <param name="enableAdditionalInfo2">Enables additional information 2.</param>
    /// <param name="enableCycle">Executes EnDat cycle every 2^13 clock cycles of the DSP (20 μs).</param>
    /// <param name="downsampling">Sets the downsampling value. The EnDat cycle will be executed every ((downsampling + 1) * 2^10) control system steps.</param>
    public EndatControlRegister2Value(Boolean enableEndat, Boolean clearErrors, Boolean enableAdditionalInfo1, Boolean enableAdditionalInfo2, Boolean enableCycle, Byte downsampling) {
      // The value is checked before packing, so an oversized downsampling value cannot spill into
      // bits above 10.
      if (downsampling > MAX_DOWNSAMPLING)
        throw new ArgumentOutOfRangeException(nameof(downsampling), downsampling, $"Must not be greater than {MAX_DOWNSAMPLING}");

      // For example, enableEndat and enableCycle set with downsampling 3 give 0x1 | 0x10 | (3 <<
      // 8) = 0x311. With downsampling 3, a cycle runs every (3 + 1) × 2^10 = 4096 control system
      // steps.
      _rawValue = (enableEndat ? ENABLE_ENDAT_MASK : 0) |
        (clearErrors ? CLEAR_ERROR_MASK : 0) |
        (enableAdditionalInfo1 ? ENABLE_ADDITIONAL_INFO_1_MASK : 0) |
        (enableAdditionalInfo2 ? ENABLE_ADDITIONAL_INFO_2_MASK : 0) |
        (enableCycle ? ENABLE_CYCLE_MASK : 0) |
        ((UInt32)downsampling << DOWNSAMPLING_OFFSET);
    }

    /// <summary>
    /// Gets the internal raw value.
    /// </summary>
    internal UInt32 RawValue => _rawValue;

    /// <summary>
    /// Gets or sets whether to enable starting the transfer of the EnDat data.
    /// </summary>
    public Boolean EnableEndat {
      get => (_rawValue & ENABLE_ENDAT_MASK) != 0;
      set {
        if (value)
          _rawValue |= ENABLE_ENDAT_MASK;
        else
          _rawValue &= ~ENABLE_ENDAT_MASK;
      }
    }

    /// <summary>
    /// Gets or sets whether to clear the previous error flags.
    /// </summary>
    public Boolean ClearErrors {
      get => (_rawValue & CLEAR_ERROR_MASK) != 0;
      set {
        if (value)
          _rawValue |= CLEAR_ERROR_MASK;
        else
          _rawValue &= ~CLEAR_ERROR_MASK;
      }
    }

    /// <summary>
    /// Gets or sets whether to enable additional information 1.
    /// </summary>
    public Boolean EnableAdditionalInfo1 {
      get => (_rawValue & ENABLE_ADDITIONAL_INFO_1_MASK) != 0;
      set {
        if (value)
          _rawValue |= ENABLE_ADDITIONAL_INFO_1_MASK;
        else
          _rawValue &= ~ENABLE_ADDITIONAL_INFO_1_MASK;
      }
    }

    /// <summary>
    /// Gets or sets whether to enable additional information 2.
    /// </summary>
    public Boolean EnableAdditionalInfo2 {
      get => (_rawValue & ENABLE_ADDITIONAL_INFO_2_MASK) != 0;
      set {
        if (value)
          _rawValue |= ENABLE_ADDITIONAL_INFO_2_MASK;
        else
          _rawValue &= ~ENABLE_ADDITIONAL_INFO_2_MASK;
      }
    }

    /// <summary>
    /// Gets or sets whether to execute the EnDat cycle every 2^13 clock cycles of the DSP (20 μs).
    /// </summary>
    public Boolean EnableCycle {
      get => (_rawValue & ENABLE_CYCLE_MASK) != 0;
      set {
        if (value)
          _rawValue |= ENABLE_CYCLE_MASK;
        else
          _rawValue &= ~ENABLE_CYCLE_MASK;
      }
    }

    /// <summary>
    /// Gets or sets the downsampling value. The EnDat cycle will be executed every ((downsampling + 1) * 2^10) control system steps. 0 .. 7.
    /// </summary>
    public Byte Downsampling {
      get => (Byte)((_rawValue & DOWNSAMPLING_MASK) >> DOWNSAMPLING_OFFSET);
      set {
        if (value > MAX_DOWNSAMPLING)
          throw new ArgumentOutOfRangeException(nameof(value), value, $"Must not be greater than {MAX_DOWNSAMPLING}");

        // The setter repeats the range check, so the field stays within 3 bits here as well.
        var data = ((UInt32)value) << DOWNSAMPLING_OFFSET;
        _rawValue &= ~DOWNSAMPLING_MASK;
        _rawValue |= data;
      }
    }
  }

  /// <summary>
  /// Send register value.
  /// </summary>
  internal struct EndatSendValue {
    /// <summary>
    /// Layout: mode in bits 24..29, address in bits 16..23 and data in bits 0..15. The fields do
    /// not overlap.
    /// </summary>
    private const Int32 ENDAT_MODE_OFFSET = 24;
    private const Int32 ADDRESS_OFFSET = 16;
    private const UInt32 ENDAT_MODE_MASK = 0x3fU << ENDAT_MODE_OFFSET;
    private const UInt32 ADDRESS_MASK = 0xff << ADDRESS_OFFSET;
    private const UInt32 DATA_MASK = UInt16.MaxValue;

    private UInt32 _rawValue;

    internal EndatSendValue(UInt32 rawValue) {
      _rawValue = rawValue;
    }

    /// <summary>
    /// Creates a instance.
    /// </summary>
    /// <param name="mode">The transfer mode.</param>
    /// <param name="address">The address.</param>
    /// <param name="data">The data.</param>
    public EndatSendValue(EndatMode mode, Byte address, UInt16 data) {
      // The mode is masked to 6 bits, so higher enum bits are dropped rather than reaching bits
      // 30..31. For example, mode 0x07, address 0x21 and data 0x1234 pack to 0x0721_1234.
      _rawValue = (((UInt32)mode << ENDAT_MODE_OFFSET) & ENDAT_MODE_MASK) |
        ((UInt32)address << ADDRESS_OFFSET) |
        data;
    }

    /// <summary>
    /// Gets the internal raw value.
    /// </summary>
    internal UInt32 RawValue => _rawValue;

    /// <summary>
    /// Gets or sets the transfer mode.
    /// </summary>
    public EndatMode Mode {
      get => (EndatMode)((_rawValue & ENDAT_MODE_MASK) >> ENDAT_MODE_OFFSET);
      set {
        _rawValue &= ~ENDAT_MODE_MASK;
        // The mode is masked after shifting, matching the constructor, so only 6 bits of the mode
        // are ever stored.
        _rawValue |= ((UInt32)value << ENDAT_MODE_OFFSET) & ENDAT_MODE_MASK;
      }
    }

    /// <summary>
    /// Gets or sets the address.
    /// </summary>
    public Byte Address {
      get => (Byte)((_rawValue & ADDRESS_MASK) >> ADDRESS_OFFSET);
      set {
        _rawValue &= ~ADDRESS_MASK;
        // A Byte shifted by 16 fills exactly bits 16..23, so this field needs no extra mask.
        _rawValue |= (UInt32)value << ADDRESS_OFFSET;
      }
    }

    /// <summary>
    /// Gets or sets the data.
    /// </summary>
    public UInt16 Data {
      get => (UInt16)(_rawValue & DATA_MASK);
      set {
        _rawValue &= ~DATA_MASK;
        // UInt16 data fills exactly bits 0..15 after the old data has been cleared.
        _rawValue |= value;
      }
    }
  }

  /// <summary>
  /// Status Register 0 value.
  /// </summary>
  internal struct EndatStatusRegister0Value {
    /// <summary>
    /// Cable delay takes 8 bits and packet time the 24 bits above it. Both are counts of 10 ns,
    /// read as count + 1.
    /// </summary>
    private const Int32 PACKET_TIME_OFFSET = 8;
    private const UInt32 CABLE_DELAY_MASK = 0xff;
    private const UInt32 PACKET_TIME_MASK = UInt32.MaxValue << PACKET_TIME_OFFSET;
    private const Single TEN_NANO_SECONDS = 1e-8f;

    // A0, Bit 0 to 7 measured value of the parameterized cable delay time.
    // A0, Bit 8 to 31 measured value of the parameterized transfer time for the position value. The measurement is only active after the setting of EnDat2_2\STATUS_REGISTER_2, bit 0 to ‘1’.
    private readonly UInt32 _rawValue;

    internal EndatStatusRegister0Value(UInt32 rawValue) {
      _rawValue = rawValue;
    }

    /// <summary>
    /// Gets the measured cable delay in seconds with a resolution of 10 ns. 100 ns .. 2.56 µs.
    /// </summary>
    public Single MeasuredCableDelay => (_rawValue & CABLE_DELAY_MASK) * TEN_NANO_SECONDS + TEN_NANO_SECONDS;

    /// <summary>
    /// Gets the measured packet time in seconds with a resolution of 10 ns. 100 ns .. 167.7 ms.
    /// </summary>
    public Single MeasuredPacketTime => ((_rawValue & PACKET_TIME_MASK) >> PACKET_TIME_OFFSET) * TEN_NANO_SECONDS + TEN_NANO_SECONDS;
  }

  /// <summary>
  /// Access to memory areas and registers of the external serial encoder.
  /// </summary>
  public sealed class SerialEncoderDevice : PeripheryDevice {
    /// <summary>
    /// Gets the EnDat version.
    /// </summary>
    public EndatVersion EndatVersion { get; }

    /// <summary>
    /// Gets the encoder type.
    /// </summary>
    public EndatEncoderType EncoderType { get; }

    /// <summary>
    /// Provides access to the manufacturer specific parameters.
    /// </summary>
    public EndatManufacturerParameter ManufacturerParameter { get; }

    /// <summary>
    /// Provides access to the operating parameters.
    /// </summary>
    public EndatOperatingParameter OperatingParameter { get; }

    /// <summary>
    /// Provides access to the operating condition.
    /// </summary>
    public EndatOperatingCondition OperatingCondition { get; }

    /// <summary>
    /// Provides access to the manufacturer specific parameters.
    /// </summary>
    public Endat22ManufacturerParameter ManufacturerParameterEndat22 { get; }

    /// <summary>
    /// Gets a view on OEM memory bank 0.
    /// </summary>
    public EndatOemMemory OemMemory0 { get; }

    /// <summary>
    /// Gets a view on OEM memory bank 1.
    /// </summary>
    public EndatOemMemory OemMemory1 { get; }

    /// <summary>
    /// Gets a view on OEM memory bank 2.
    /// </summary>
    public EndatOemMemory OemMemory2 { get; }

    /// <summary>
    /// Gets a view on OEM memory bank 3.
    /// </summary>
    public EndatOemMemory OemMemory3 { get; }

    internal void SetMemoryRangeSelectCode(EndatMemoryRangeSelectCode memoryRangeSelectCode) { }
    internal void WriteEndatRegisterValue(Byte address, UInt16 data) { }
    internal UInt16 ReadEndatRegisterValue(Byte address) => 0;

    /// <summary>
    /// Reads last position value out of Receive Registers.
    /// </summary>
    /// <returns></returns>
    public EndatReceiveValue ReadReceiveRegisters() => EndatReceiveValue.None;

    /// <summary>
    /// Reads additional values out of Receive Registers.
    /// This function gives last value received from encoder.
    /// It does not matter what has been sent.
    /// </summary>
    /// <returns></returns>
    public EndatAdditionalReceiveValue ReadAdditionalReceiveRegisters() => new EndatAdditionalReceiveValue(0, 0);

    /// <summary>
    /// Gets the current clock setting.
    /// </summary>
    /// <returns>The values of the clock setting.</returns>
    public EndatControlRegister0Value ReadClockSetting() => new EndatControlRegister0Value(0);

    /// <summary>
    /// Reads the current strobe delay.
    /// </summary>
    public Single ReadStrobeDelay() => default;

    /// <summary>
    /// Reads the current cable delay.
    /// </summary>
    public Single ReadCableDelay() => default;

    /// <summary>
    /// Reads the current length position.
    /// </summary>
    public Byte ReadLengthPosition() => default;

    /// <summary>
    /// Clears all errors recorded until now without a restart of NC.
    /// </summary>
    public void ClearStoredErrors() { }

    /// <summary>
    /// Reads the current downsampling.
    /// </summary>
    public Byte ReadDownsampling() => default;

    /// <summary>
    /// Reads the current EnableEndat that controls whether the EnDat data are transfered.
    /// </summary>
    public Boolean ReadEnableState() => default;

    /// <summary>
    /// Reads the current EnableCycle that controls the state of writing commands every 36 ms into the EnDat registers.
    /// </summary>
    public Boolean ReadEnableCyclicState() => default;

    /// <summary>
    /// Reads the measured cable delay.
    /// </summary>
    /// <returns>The measured cable delay with a resolution of 10 ns. 100 ns .. 2.56 µs.</returns>
    public Single ReadMeasuredCableDelay() => default;

    /// <summary>
    /// Reads the measured packet time.
    /// </summary>
    /// <returns>The measured packet time with a resolution of 10 ns. 100 ns .. 167.7 ms.</returns>
    public Single ReadMeasuredPacketTime() => default;

    /// <summary>
    /// Reads the last EnDat errors and warnings.
    /// </summary>
    public EndatErrors ReadErrors() => default;

    /// <summary>
    /// Gets the memory bank.
    /// </summary>
    /// <param name="range">A range value.</param>
    public EndatOemMemory GetOemMemoryRange(EndatOemMemoryRange range) => null;

    /// <summary>
    /// Gets the first enabled memory bank.
    /// </summary>
    /// <returns>The memory bank.</returns>
    public EndatOemMemory GetFirstAvailableOemMemory() => null;

    /// <summary>
    /// Resets the encoder.
    /// </summary>
    public void ResetEncoder() { }

    /// <summary>
    /// Provides direct access to the actual value of the encoder.
    /// Returns the last encoded position instead of a command/parameter based on EnDat.
    /// </summary>
    public ulong ReadEncoderCounter() => 0;

    /// <summary>
    /// Provides access to the current encoder position in the range (-<see cref="TamConstants.NumberOfIntervalsPerRevolution"/>, <see cref="TamConstants.NumberOfIntervalsPerRevolution"/>].
    /// Provides direct access to the actual value of the encoder. No need to call "Enable Position Reading" (INIT).
    /// <para> <c>Supported Controllers:</c></para>
    /// <para> 0x042C (IceCubeDCD1)</para>
    /// </summary>
    public Double ReadEncoderPosition() => 0;

    /// <summary>
    /// Gets the Position-Shift corresponding to the current encoder position.
    /// <para>
    /// Used in uniaxle controllers, after setting a new value to <see cref="TamDeviceMotorController.CommutationToEncoderAngle"/> of the motor.
    /// </para>
    /// </summary>
    /// <param name="encoderPitch">Distance of the controller determined by <see cref="ReadEncoderPosition"/> in meter.</param>
    /// <returns>The PositionShift.</returns>
    public UInt16 GetPositionShiftForControllerPosition(Double encoderPitch) => 0;

    /// <summary>
    /// Initializes the EnDat communication by reading required parameter from the serial encoder.
    /// </summary>
    public void InitializeEndat() { }

    /// <summary>
    /// Begin result position transfer.
    /// Switches to position transfer mode (mode is used by motor controller a lot) and sets
    /// value to determined encoder value.
    /// </summary>
    public void SwitchToPositionReadMode() { }

    /// <summary>
    /// Stop Position-Transfer-Mode.
    /// </summary>
    public void SwitchOffPositionReadMode() { }

    /// <summary>
    /// Clears the errors.
    /// </summary>
    public void ClearEncoderErrors() { }

    /// <summary>
    /// Clears the warnings.
    /// </summary>
    public void ClearEncoderWarnings() { }
  }
}
