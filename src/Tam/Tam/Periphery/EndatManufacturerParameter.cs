using System;
using System.Globalization;
using System.Text;

namespace Melbenex.Tam.Periphery {

    /// <summary>
    /// Represents the EnDat manufacturer parameters.
    /// </summary>
    public class EndatManufacturerParameter {

        private const ushort PositionTransferClockPulsesMask = 0x003F;
        private const ushort VersionReadoutCheckMask = 0x8000;
        /// <summary>
        /// Several registers use the top bit as a valid flag: when it is clear the content is
        /// treated as an EEPROM read error.
        /// </summary>
        private const ushort DirectionReadoutCheckMask = 0x8000;
        private const ushort ExternalConfigurationDiagnosticsReadoutCheckMask = 0x8000;
        /// <summary>
        /// Measuring length and processing time hold a 13-bit value in bits 0..12 and a unit code
        /// in bits 13..14.
        /// </summary>
        private const ushort MeasuringLengthReadoutMask = 0x1FFF;
        private const ushort MaximumProcessingTimeReadoutMask = 0x1FFF;
        private const ushort HighWordPosition = 16;

        /// <summary>
        /// This double is set from a float literal, so its value is the float nearest to 1e-9 and
        /// not exactly 1e-9.
        /// </summary>
        private const double OneNano = 1.0e-9f;
        private const float OneMicro = 1.0e-6f;
        private const float OneMilli = 1.0e-3f;

        #region addresses
        private const byte MaskRegisterAddress = 4;
        private const byte VersionOfEndatInterfaceRegisterAddress = 8;
        private const byte MemoryAllocationForOemParametersRegisterAddress = 9;
        private const byte MemoryAllocationForCompensationValuesRegisterAddress = 11;
        private const byte PositionTransferClockPulsesRegisterAddress = 13;
        private const byte EncoderModelRegisterAddress = 14;
        private const byte SignalPeriodLengthRegisterAddress = 15;
        /// <summary>
        /// Period length and periods per revolution share one register pair; the encoder type
        /// decides which meaning applies.
        /// </summary>
        private const byte SignalPeriodsPerRevolutionRegisterAddress = 15;
        private const byte DistinguishableRevolutionsRegisterAddress = 17;
        private const byte IncrementOfReferenceMarksRegisterAddress = 18;
        private const byte PositionOfTheFirstReferenceMarkRegisterAddress = 19;
        private const byte MeasuringStepRegisterAddress = 20;
        private const byte DatumShiftRegisterAddress = 22;
        private const byte IdNumberRegisterAddress = 24;
        private const byte SerialNumberRegisterAddress = 27;
        private const byte DirectionRegisterAddress = 30;
        private const byte ExternalConfigurationDiagnosticsRegisterAddress = 31;
        private const byte MaximumPermissibleSpeedRegisterAddress = 32;
        private const byte SupportOfErrorMessagesRegisterAddress = 35;
        private const byte SupportOfWarningsRegisterAddress = 36;
        private const byte EndatCommandSetRegisterAddress = 37;
        private const byte MeasuringLengthRegisterAddress = 38;
        private const byte MaximumProcessingTimeRegisterAddress = 39;
        private const byte EndatOrderingDescription = 40;
        private const byte ChecksumRegisterAddress = 47;
        /// <summary>
        /// A flat address is split into range = address / 16 and offset = address % 16; e.g.
        /// address 38 becomes range 2, register 6.
        /// </summary>
        private const byte RegisterPerRange = 16;
        private const byte MaxRegisterAddress = 47;
        #endregion

        private readonly SerialEncoderDevice _device;

        internal EndatManufacturerParameter(SerialEncoderDevice device) {
            _device = device ?? throw new ArgumentNullException(nameof(device));
        }

        #region read/write basics
        /// <summary>
        /// The range select code is chosen from the flat address, then the offset within that range
        /// is read.
        /// </summary>
        private ushort ReadParameter(byte address) {
            _device.SetMemoryRangeSelectCode(GetEndatMemoryRangeSelectCode(address));
            byte endatAddress = GetEndatMemoryRangeRelativeAddress(address);
            return _device.ReadEndatRegisterValue(endatAddress);
        }

        private static EndatMemoryRangeSelectCode GetEndatMemoryRangeSelectCode(byte endatAddress) {
            if (0 <= endatAddress && endatAddress < RegisterPerRange) {
                return EndatMemoryRangeSelectCode.ManufacturerParameterRange0;
            }

            if (RegisterPerRange <= endatAddress && endatAddress < 2 * RegisterPerRange) {
                return EndatMemoryRangeSelectCode.ManufacturerParameterRange1;
            }

            if (2 * RegisterPerRange <= endatAddress && endatAddress < 3 * RegisterPerRange) {
                return EndatMemoryRangeSelectCode.ManufacturerParameterRange2;
            }

            // Only flat addresses 0..47 map to a range; anything higher ends here.
            throw new TamException("Internal error: unknown EnDat parameter address " + endatAddress.ToString());
        }

        private static byte GetEndatMemoryRangeRelativeAddress(byte address) {
            // This is the only check against MaxRegisterAddress, so an address of 48 or more fails
            // in GetEndatMemoryRangeSelectCode first.
            if (address > MaxRegisterAddress) {
                throw new ArgumentOutOfRangeException(nameof(address), "address for manufacturer parameter register is too high");
            }

            return (byte)(address % RegisterPerRange);
        }
        #endregion

        #region mask register
        /// <summary>
        /// Read the mask register.
        /// </summary>
        /// <param name="maskNumber">The number of the mask register.</param>
        /// <returns>Value of mask register</returns>
        public ushort ReadMaskRegister(byte maskNumber) {
            // Only masks 0 to 3 exist; the check on below zero never applies to a byte.
            if (maskNumber < 0 || maskNumber > 3) {
                throw new TamException("EnDat parameter error; wrong mask number");
            }

            // masks #0 .. #3 are between register 4 and 7
            return ReadParameter((byte)(MaskRegisterAddress + maskNumber));
        }
        #endregion

        #region interface version
        /// <summary>
        /// Read the version of EnDat interface.
        /// </summary>
        /// <returns>Version of EnDat interface</returns>
        public ushort ReadVersionOfInterface() {
            ushort version = ReadParameter(VersionOfEndatInterfaceRegisterAddress);
            // Bit 15 must be set for a valid readout, and it is removed from the value returned.
            if ((version & VersionReadoutCheckMask) == 0) {
                throw new TamException("EnDat parameter error; version readout error (eeprom error)");
            }

            return (ushort)(version & ~VersionReadoutCheckMask);
        }
        #endregion

        #region memory allocation for parameter
        /// <summary>
        /// Reads the memory allocation for the oem parameters.
        /// </summary>
        /// <remarks>
        /// See EnDat specification.
        /// </remarks>
        /// <returns>Oem parameter memory allocation.</returns>
        public ushort[] ReadOemParameterMemoryAllocation() {
            // Two words are returned, from registers 9 and 10; EndatOemMemory takes one byte per
            // OEM range out of them.
            ushort[] oemParameterMemoryAllocation = {
                ReadParameter(MemoryAllocationForOemParametersRegisterAddress),
                ReadParameter((byte)(MemoryAllocationForOemParametersRegisterAddress + 1)),
            };
            return oemParameterMemoryAllocation;
        }
        #endregion

        #region memory allocation for compensation values
        /// <summary>
        /// Reads the memory allocation of compensation values.
        /// </summary>
        /// <remarks>
        /// See EnDat specification.
        /// </remarks>
        /// <returns>Compensation values memory allocation.</returns>
        public ushort[] ReadCompensationValuesAllocation() {
            ushort[] compensationValuesMemoryAllocation = {
                ReadParameter(MemoryAllocationForCompensationValuesRegisterAddress),
                ReadParameter((byte)(MemoryAllocationForCompensationValuesRegisterAddress + 1)),
            };
            return compensationValuesMemoryAllocation;
        }
        #endregion

        #region position transfer clock pulses
        /// <summary>
        /// Reads the number of clock pulses for transfer of the position value.
        /// </summary>
        /// <remarks>
        /// See EnDat specification.
        /// </remarks>
        /// <returns>Number of pulses</returns>
        public byte ReadNumberOfClockPulsesForTransferOfThePositionValue() {
            // Only bits 0..5 count the clock pulses, so a valid count lies between 1 and 62.
            ushort rawNumber = ReadParameter(PositionTransferClockPulsesRegisterAddress);
            byte pulses = (byte)(rawNumber & PositionTransferClockPulsesMask);

            // All six bits set (63) is what an idle line reads as, and zero is treated as an
            // encoder that did not answer.
            if (pulses == PositionTransferClockPulsesMask) {
                throw new TamException("EnDat communication error; possibly cabling problem");
            }

            if (pulses == 0) {
                throw new TamException("EnDat communication error; possibly need to cycle encoder power");
            }

            return pulses;
        }
        #endregion

        #region encoder type
        /// <summary>
        /// Reads the precise type of linear or rotary encoder.
        /// </summary>
        /// <returns>The detailed type of encoder.</returns>
        public EndatEncoderTypeDetailed ReadEncoderTypeDetailed() {
            return (EndatEncoderTypeDetailed)ReadParameter(EncoderModelRegisterAddress);
        }

        /// <summary>
        /// Reads the type of encoder, linear or rotary.
        /// </summary>
        /// <returns>The type of encoder.</returns>
        public EndatEncoderType ReadEncoderType() {
            // Model codes that are not listed count as rotary as well, so the linear-only reads
            // reject an unknown encoder.
            switch (ReadEncoderTypeDetailed()) {
                case EndatEncoderTypeDetailed.IncrementalLinearEncoderWithoutDistanceCodedReferenceMarks:
                case EndatEncoderTypeDetailed.IncrementalLinearEncoderWithDistanceCodedReferenceMarks:
                case EndatEncoderTypeDetailed.IncrementalLinearEncoderWithBatteryBufferWithoutDistanceCodedReferenceMarks:
                case EndatEncoderTypeDetailed.IncrementalLinearEncoderWithBatteryBufferWithDistanceCodedReferenceMarks:
                case EndatEncoderTypeDetailed.AbsoluteLinearEncoderWithCyclicCoding:
                    return EndatEncoderType.LinearEncoder;

                case EndatEncoderTypeDetailed.IncrementalRotaryEncoderWithoutDistanceCodedReferenceMarks:
                case EndatEncoderTypeDetailed.IncrementalRotaryEncoderWithDistanceCodedReferenceMarks:
                case EndatEncoderTypeDetailed.IncrementalRotaryEncoderWithBatteryBufferWithoutDistanceCodedReferenceMarks:
                case EndatEncoderTypeDetailed.IncrementalRotaryEncoderWithBatteryBufferWithDistanceCodedReferenceMarks:
                case EndatEncoderTypeDetailed.SingleTurnRotaryEncoderOrSingleturnAngleEncoder:
                case EndatEncoderTypeDetailed.MultiturnRotaryEncoderWithBatteryBuffer:
                case EndatEncoderTypeDetailed.MultiturnRotaryEncoderWithGears:
                    return EndatEncoderType.RotaryEncoder;

                default:
                    return EndatEncoderType.RotaryEncoder;
            }
        }
        #endregion

        #region signal period length and signal periods per revolution
        /// <summary>
        /// Reads the signal period length of the linear encoder.
        /// </summary>
        /// <returns>The signal period in meters.</returns>
        public float ReadSignalPeriodLengthOfLinearEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.RotaryEncoder) {
                throw new TamException("EnDat parameter read error; rotary encoder is in use");
            }

            // Two 16-bit registers form a length in nanometers, returned in meters; e.g. high 0,
            // low 20000 gives 20 µm.
            ushort signalPeriodLengthLow = ReadParameter(SignalPeriodLengthRegisterAddress);
            ushort signalPeriodLengthHigh = ReadParameter(SignalPeriodLengthRegisterAddress + 1);

            // The combination is done in int, so a high word of 0x8000 or more turns negative.
            return 1.0e-9f * ((signalPeriodLengthHigh << HighWordPosition) | signalPeriodLengthLow);
        }

        /// <summary>
        /// Reads the signal periods per revolution of the rotary encoder.
        /// </summary>
        /// <returns>The signals periods per revolution.</returns>
        public uint ReadSignalPeriodsPerRevolutionOfRotaryEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.LinearEncoder) {
                throw new TamException("EnDat parameter read error; linear encoder is in use");
            }

            // The same register pair is read as an unsigned count for rotary encoders.
            ushort signalPeriodLengthLow = ReadParameter(SignalPeriodLengthRegisterAddress);
            ushort signalPeriodLengthHigh = ReadParameter(SignalPeriodLengthRegisterAddress + 1);

            return ((uint)signalPeriodLengthHigh << HighWordPosition) | signalPeriodLengthLow;
        }
        #endregion

        #region distinguishable revolutions
        /// <summary>
        /// Reads the number of distinguishable revolutions of the rotary encoder.
        /// </summary>
        /// <returns>The number of distinguishable revolutions.</returns>
        public ushort ReadNumberOfDistinguishableRevolutions() {
            return ReadParameter(DistinguishableRevolutionsRegisterAddress);
        }
        #endregion

        #region increment of reference marks
        /// <summary>
        /// Reads the increment of reference marks of the linear encoder.
        /// </summary>
        /// <returns>The increment of the reference marks in meters.</returns>
        public float ReadIncrementOfReferenceMarksOfLinearEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.RotaryEncoder) {
                throw new TamException("EnDat parameter read error; rotary encoder is in use");
            }

            // The register is scaled by 1e-3 for linear and rotary encoders alike.
            return OneMilli * ReadParameter(IncrementOfReferenceMarksRegisterAddress);
        }

        /// <summary>
        /// Reads the increment of reference marks of the rotary encoder.
        /// </summary>
        /// <returns>The increment of the reference marks in radiant .</returns>
        public float ReadIncrementOfReferenceMarksOfRotaryEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.LinearEncoder) {
                throw new TamException("EnDat parameter read error; linear encoder is in use");
            }

            return OneMilli * ReadParameter(IncrementOfReferenceMarksRegisterAddress);
        }
        #endregion

        #region position of first reference mark
        /// <summary>
        /// Reads the position of the first reference mark.
        /// </summary>
        /// <returns>Position in meters.</returns>
        public float ReadPositionOfTheFirstReferenceMark() {
            // The encoder type is not checked here, unlike the other reads.
            return OneMilli * ReadParameter(PositionOfTheFirstReferenceMarkRegisterAddress);
        }
        #endregion

        #region measuring step
        /// <summary>
        /// Reads the measuring step of the linear encoder.
        /// </summary>
        /// <returns>The value in meter.</returns>
        public double ReadMeasuringStepOfLinearEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.RotaryEncoder) {
                throw new TamException("EnDat parameter read error; rotary encoder is in use");
            }

            // The measuring step is two registers of nanometers, returned in meters; e.g. low 10,
            // high 0 gives 1e-8 m.
            ushort measuringStepLow = ReadParameter(MeasuringStepRegisterAddress);
            ushort measuringStepHigh = ReadParameter(MeasuringStepRegisterAddress + 1);
            return OneNano * ((measuringStepHigh << HighWordPosition) | measuringStepLow);
        }

        /// <summary>
        /// Reads the measuring step of the rotary encoder.
        /// </summary>
        /// <returns>The measuring steps.</returns>
        public uint ReadMeasuringStepsOfRotaryEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.LinearEncoder) {
                throw new TamException("EnDat parameter read error; linear encoder is in use");
            }

            ushort measuringStepLow = ReadParameter(MeasuringStepRegisterAddress);
            ushort measuringStepHigh = ReadParameter(MeasuringStepRegisterAddress + 1);
            return ((uint)measuringStepHigh << HighWordPosition) | measuringStepLow;
        }
        #endregion

        #region datum shift
        /// <summary>
        /// Reads the datum shift of the linear encoder.
        /// </summary>
        /// <returns>The datum shift in meter.</returns>
        public float ReadDatumShiftOfLinearEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.RotaryEncoder) {
                throw new TamException("EnDat parameter read error; rotary encoder is in use");
            }

            // This reads the 32-bit datum shift in the factory area, negated in the same way as
            // the 48-bit operating datum shift.
            ushort datumShiftLow = ReadParameter(DatumShiftRegisterAddress);
            uint datumShiftHigh = ReadParameter(DatumShiftRegisterAddress + 1);
            float measuringStep = (float)ReadMeasuringStepOfLinearEncoder();
            // The sum is negated as uint and then cast to int, so raw values above 0x7FFFFFFF come
            // out positive.
            int endatDatumShift = (int)-((datumShiftHigh << HighWordPosition) + datumShiftLow);
            return measuringStep * endatDatumShift;
        }

        /// <summary>
        /// Reads the datum shift of the rotary encoder.
        /// </summary>
        /// <returns>The datum shift in radiant.</returns>
        public float ReadDatumShiftOfRotaryEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.LinearEncoder) {
                throw new TamException("EnDat parameter read error; linear encoder is in use");
            }

            ushort datumShiftLow = ReadParameter(DatumShiftRegisterAddress);
            uint datumShiftHigh = ReadParameter(DatumShiftRegisterAddress + 1);
            float measuringStep = ReadMeasuringStepsOfRotaryEncoder();
            int endatDatumShift = (int)-((datumShiftHigh << HighWordPosition) + datumShiftLow);
            // The count is converted to radians with the same steps/2π rule as for operating
            // parameters.
            return ((endatDatumShift / measuringStep) * 2 * (float)Math.PI);
        }
        #endregion

        #region id number
        /// <summary>
        /// Reads the id number
        /// </summary>
        /// <returns>Id number</returns>
        public string ReadIdNumber() {
            // The registers are read out of order; the low word carries two ASCII characters
            // appended after the 32-bit number formed from the high and medium words.
            ushort idNumberMediumWord = ReadParameter(IdNumberRegisterAddress + 1);
            ushort idNumberHighWord = ReadParameter(IdNumberRegisterAddress + 2);
            ushort idNumberLowWord = ReadParameter(IdNumberRegisterAddress);
            // The high byte of the word is taken as the first character.
            byte[] idNumberAscii = { (byte)((idNumberLowWord >> 8) & 0xFF), (byte)(idNumberLowWord & 0xFF) };
            Encoding encoding = Encoding.ASCII;
            return (((uint)idNumberHighWord << HighWordPosition) + idNumberMediumWord).ToString(CultureInfo.InvariantCulture) + encoding.GetString(idNumberAscii);
        }
        #endregion

        #region serial number
        /// <summary>
        /// Reads the serial number.
        /// </summary>
        /// <returns>Serial number</returns>
        public string ReadSerialNumber() {
            // The serial number mixes ASCII and digits across three registers: the high byte of
            // the low word is a leading character, the low byte of the medium word a trailing one,
            // and the 32-bit number in between.
            ushort serialNumberMediumWord = ReadParameter(SerialNumberRegisterAddress);
            ushort serialNumberHighWord = ReadParameter(SerialNumberRegisterAddress + 1);
            ushort serialNumberLowWord = ReadParameter(SerialNumberRegisterAddress + 2);
            byte[] serialNumberAsciiFirstByte = { (byte)((serialNumberLowWord >> 8) & 0xFF) };
            byte[] serialNumberAsciiLastByte = { (byte)(serialNumberMediumWord & 0xFF) };
            Encoding encoding = Encoding.ASCII;
            // Number = (low & 0xFF) << 24 | high << 8 | medium >> 8; e.g. low 0x4101, high 0x0203,
            // medium 0x0442 gives 0x01020304, so the result is "A16909060B".
            uint serialNumber = ((serialNumberLowWord & 0x00FFu) << 24)
                              + ((uint)serialNumberHighWord << 8)
                              + (uint)(serialNumberMediumWord >> 8);

            return encoding.GetString(serialNumberAsciiFirstByte) + serialNumber.ToString(CultureInfo.InvariantCulture) + encoding.GetString(serialNumberAsciiLastByte);
        }
        #endregion

        #region moving direction
        /// <summary>
        /// Reads if the encoder works in positive or negative moving direction.
        /// </summary>
        /// <returns><see cref="true"/> if working in positive moving direction, <see cref="false"/> otherwise.</returns>
        public bool ReadIsPositiveDirection() {
            ushort direction = ReadParameter(DirectionRegisterAddress);
            // The validity test uses the version mask; it has the same value as the direction
            // mask.
            if ((direction & VersionReadoutCheckMask) == 0) {
                throw new TamException("EnDat parameter error; rotational direction readout error (EEPROM error).");
            }

            // With the flag bit removed, zero means positive direction and any other value means
            // negative.
            return (direction & ~DirectionReadoutCheckMask) <= 0 ? true : false;
        }
        #endregion

        #region external configuration diagnostics
        /// <summary>
        /// Reads if the external configuration diagnostics is set.
        /// </summary>
        /// <remarks>
        /// If External Missing Connection diagnostics is set in the Monitoring Register and Warning
        /// Control is set for the diagnostics condition, then the warning "External Configurable Diagnostics”
        /// is generated.
        /// </remarks>
        /// <returns><see cref="true"/> if external configuration diagnostics is set, <see cref="false"/> otherwise.</returns>
        public bool ReadExternalConfigurationDiagnostics() {
            ushort configDiagnose = ReadParameter(ExternalConfigurationDiagnosticsRegisterAddress);
            if ((configDiagnose & VersionReadoutCheckMask) == 0) {
                throw new TamException("EnDat parameter error; external configuration diagnostics readout error (EEPROM error)");
            }

            // With the flag removed, a non-zero remainder returns true.
            return (configDiagnose & ~ExternalConfigurationDiagnosticsReadoutCheckMask) != 0;
        }
        #endregion

        #region maximum permissible mechanical velocity
        /// <summary>
        /// Reads the maximum permissible mechanical velocity of the linear encoder.
        /// </summary>
        /// <returns>Velocity in meter per second.</returns>
        public float ReadMaximumPermissibleMechanicalVelocityOfLinearEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.RotaryEncoder) {
                throw new TamException("EnDat parameter read error; rotary encoder is in use.");
            }

            ushort velocity = ReadParameter(MaximumPermissibleSpeedRegisterAddress);
            // The register holds meters per minute, so dividing by 60 gives meters per second.
            float velocityMeterPerSecond = velocity / 60f; // user manual Endat values are in meters per min
            return velocityMeterPerSecond;
        }

        /// <summary>
        /// Reads the maximum permissible mechanical velocity of the rotary encoder.
        /// </summary>
        /// <returns>Velocity in radiant per second.</returns>
        public float ReadMaximumPermissibleMechanicalVelocityOfRotaryEncoder() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.LinearEncoder) {
                throw new TamException("EnDat parameter read error; linear encoder is in use.");
            }

            ushort velocity = ReadParameter(MaximumPermissibleSpeedRegisterAddress);
            // The register holds revolutions per minute, so rpm / 60 * 2π gives rad/s; e.g. 6000
            // rpm is about 628.3 rad/s.
            float velocityRadiantPerSecond = velocity / 60f * 2 * (float)Math.PI; // user manual Endat values are in rpm
            return velocityRadiantPerSecond;
        }
        #endregion

        #region supported errors
        /// <summary>
        /// Reads the supported error messages
        /// </summary>
        /// <returns>Supported error messages</returns>
        public EndatHardwareErrors ReadSupportedErrorMessages() {
            return (EndatHardwareErrors)ReadParameter(SupportOfErrorMessagesRegisterAddress);
        }
        #endregion

        #region supported warnings
        /// <summary>
        /// Reads the supported warnings.
        /// </summary>
        /// <returns>Supported warnings</returns>
        public EndatHardwareWarnings ReadSupportedWarnings() {
            return (EndatHardwareWarnings)ReadParameter(SupportOfWarningsRegisterAddress);
        }
        #endregion

        #region command set
        /// <summary>
        /// Reads the EnDat command set.
        /// </summary>
        /// <returns>The EnDat command set.</returns>
        public EndatCommandSet ReadEndatCommandSet() {
            return (EndatCommandSet)ReadParameter(EndatCommandSetRegisterAddress);
        }

        /// <summary>
        /// Reads the EnDat version.
        /// </summary>
        /// <returns>The EnDat version.</returns>
        public EndatVersion ReadEndatVersion() {
            EndatCommandSet commandSet = ReadEndatCommandSet();
            // EnDat 2.2 is reported only when the supported bit is set and the not-supported bit
            // is clear; anything else counts as 2.1.
            bool isEndat22 = (commandSet & EndatCommandSet.Endat22Supported) == EndatCommandSet.Endat22Supported && (commandSet & EndatCommandSet.Endat22NotSupported) == 0;
            if (!isEndat22) {
                return EndatVersion.Endat21;
            }

            return EndatVersion.Endat22;
        }
        #endregion

        #region measuring length
        /// <summary>
        /// Reads the measuring length of the linear encoder absolute encoder track.
        /// </summary>
        /// <returns>Measuring length in meter.</returns>
        public float ReadMeasuringLength() {
            EndatEncoderType encoderType = ReadEncoderType();
            if (encoderType == EndatEncoderType.RotaryEncoder) {
                throw new TamException("EnDat parameter read error; rotary encoder is in use.");
            }

            ushort measuringLength = ReadParameter(MeasuringLengthRegisterAddress);
            // Bits 13..14 select the unit of the 13-bit value; e.g. 0x4064 means 100 mm, 0.1 m.
            switch (measuringLength & ~MeasuringLengthReadoutMask) {
                case 0x2000: // µm
                    return OneMicro * (measuringLength & MeasuringLengthReadoutMask);

                case 0x4000: // mm
                    return OneMilli * (measuringLength & MeasuringLengthReadoutMask);

                case 0x6000: // 1nm
                    return 1.0e-9f * (measuringLength & MeasuringLengthReadoutMask);

                default:
                    // For unknown codes the raw 13-bit value is returned without scaling.
                    return measuringLength & MeasuringLengthReadoutMask;
            }
        }
        #endregion

        #region maximum processing time
        /// <summary>
        /// Reads the maximum processing time.
        /// </summary>
        /// <returns>Processing time in sec.</returns>
        public float ReadMaximumProcessingTime() {
            ushort processingTime = ReadParameter(MaximumProcessingTimeRegisterAddress);
            // An unknown unit code gives positive infinity, not an exception, so callers have to
            // check for it.
            switch (processingTime & ~MaximumProcessingTimeReadoutMask) {
                case 0x2000: // µsec
                    return OneMicro * (processingTime & MaximumProcessingTimeReadoutMask);

                case 0x4000: // msec
                    return OneMilli * (processingTime & MaximumProcessingTimeReadoutMask);

                case 0x6000: // nsec
                    return 1.0e-9f * (processingTime & MaximumProcessingTimeReadoutMask);

                default:
                    return float.PositiveInfinity;
            }
        }
        #endregion

        #region ordering description
        /// <summary>
        /// Reads the ordering description string.
        /// </summary>
        /// <returns>The EnDat ordering description string.</returns>
        public string ReadOrderingDescription() {
            string orderDescriptionAscii;
            ushort orderDescription = ReadParameter(EndatOrderingDescription);
            // A zero register yields "EnDat??"; otherwise the two bytes, high byte first, follow
            // "EnDat".
            if (orderDescription == 0) {
                // not an error. See the EnDat specification EnDec ordering description strings.
                orderDescriptionAscii = "??";
            } else {
                byte[] orderDescriptionRaw = { (byte)((orderDescription >> 8) & 0xFF), (byte)(orderDescription & 0xFF) };
                Encoding encoding = Encoding.ASCII;
                orderDescriptionAscii = encoding.GetString(orderDescriptionRaw);
            }

            return "EnDat" + orderDescriptionAscii;
        }
        #endregion

        #region signal type
        /// <summary>
        /// Reads the signaltype.
        /// </summary>
        /// <returns><see cref="true"/> if the encoder has incremental signals, <see cref="false"/> otherwise.</returns>
        public bool ReadHasIncrementalSignals() {
            ushort signalPeriodLengthLow = ReadParameter(SignalPeriodLengthRegisterAddress);
            ushort signalPeriodLengthHigh = ReadParameter(SignalPeriodLengthRegisterAddress + 1);
            string orderDescription = ReadOrderingDescription();

            // problem: no documentation about interpolation (signal period) for EnDat 2.2 encoders available
            // currently use order description instead
            bool isHighSpeed = String.Equals(orderDescription, "EnDat22") || String.Equals(orderDescription, "EnDat21");

            // A non-zero period length means incremental signals, unless the check above ruled
            // them out.
            return ((signalPeriodLengthHigh << 16) | signalPeriodLengthLow) != 0 && !isHighSpeed;
        }
        #endregion

        #region check sum
        /// <summary>
        /// Reads the checksum.
        /// Encoders with EnDat 2.2 protocol implement also a checksum, which will be calculated over the entire
        /// Serial Data Stream including mode bits.
        /// </summary>
        /// <returns>The checksum.</returns>
        public EndatCommandSet ReadChecksum() {
            // The raw word is cast to the command-set enum, not to a checksum type.
            return (EndatCommandSet)ReadParameter(ChecksumRegisterAddress);
        }
        #endregion
    }
}
