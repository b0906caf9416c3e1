using System;

namespace Melbenex.Tam.Periphery {

	/// <summary>
	/// Represents the EnDat operating parameters.
	/// </summary>
	public class EndatOperatingParameter {

		/// <summary>
		/// Temperatures travel as unsigned counts of 0.1 K, e.g. a raw value of 3582 reads as 358.2
		/// K.
		/// </summary>
		private const float TemperatureResolution = 0.1f; // Kelvin

		private const float OneNano = 1.0e-9f;

		/// <summary>
		/// These masks pick 16-bit words out of a value: the low word is bits 0..15, the high word
		/// bits 16..31 and the extended word bits 32..47.
		/// </summary>
		private const ulong LowWordMask = 0x0000_0000_0000_FFFFu;
		private const ulong HighWordMask = 0x0000_0000_FFFF_0000;
		private const ulong ExtendedWordMask = 0x0000_FFFF_0000_0000;

		private const ushort HighWordPosition = 16;
		private const ushort ExtendedWordPosition = 32;

		#region addresses
		/// <summary>
		/// The datum shift spans three consecutive registers starting here, low word first, so
		/// registers 0, 1 and 2 are taken.
		/// </summary>
		private const byte DatumShiftRegisterAddress = 0;
		private const byte DiagnosticsConfigurationRegisterAddress = 3;
		private const byte AddressAssignmentRegisterAddress = 4;
		private const byte InstructionsRegisterAddress = 5;
		private const byte TriggerThresholdRegisterAddress = 6;
		/// <summary>
		/// The cycle time spans two consecutive registers starting here, low word first.
		/// </summary>
		private const byte CycleTimeRegisterAddress = 7;
		private const byte MaxRegisterAddress = 16;
		#endregion

		private readonly SerialEncoderDevice _device;

		internal EndatOperatingParameter(SerialEncoderDevice device) {
			_device = device ?? throw new ArgumentNullException(nameof(device));
		}

		#region read/write basics
		/// <summary>
		/// The range select code is set again on every call because other objects sharing the
		/// device switch it to other ranges in between.
		/// </summary>
		private ushort ReadParameter(byte address) {
			// Addresses above 16 are rejected before the range select code is set, so a bad
			// address leaves the device state unchanged.
			if (address > MaxRegisterAddress) {
				throw new ArgumentOutOfRangeException(nameof(address), "address for operating parameter register is too high.");
			}

			_device.SetMemoryRangeSelectCode(EndatMemoryRangeSelectCode.OperatingParameters);
			return _device.ReadEndatRegisterValue(address);
		}

		/// <summary>
		/// The address rule and the range selection are the same as for reads.
		/// </summary>
		private void WriteParameter(byte address, ushort data) {
			if (address > MaxRegisterAddress) {
				throw new ArgumentOutOfRangeException(nameof(address), "address for operating parameter register is too high.");
			}

			_device.SetMemoryRangeSelectCode(EndatMemoryRangeSelectCode.OperatingParameters);
			_device.WriteEndatRegisterValue(address, data);
		}
        #endregion

        #region datum shift
        /// <summary>
        /// Reads the datum shift as a signed 48-bit count across three registers, low word first.
        /// </summary>
        private long ReadDatumShift() {
            ulong lowWord = ReadParameter(DatumShiftRegisterAddress);
            ulong highWord = ReadParameter(DatumShiftRegisterAddress + 1);
            ulong extendedWord = ReadParameter(DatumShiftRegisterAddress + 2);

            // the trailing bits of high and extended word should have always the same value as the most signifcant bit
            // since the datum shift is a sign int we truncate the never written data and restore the sign bit
            long datumShift = -((((long)extendedWord << ExtendedWordPosition) | ((long)highWord << HighWordPosition) | (long)lowWord) << 16) >> 16;
            return datumShift;
        }

        /// <summary>
        /// Writes the shift negated so that ReadDatumShift, which also negates, returns the same
        /// count; bits above 47 are dropped by the masks, so counts outside the signed 48-bit range
        /// do not round trip.
        /// </summary>
        private void WriteDatumShift(long datumShiftCounts) {
            ulong endatDatumShift = (ulong)-datumShiftCounts;

            ushort lowWord = (ushort)(endatDatumShift & LowWordMask);
            ushort highWord = (ushort)((endatDatumShift & HighWordMask) >> HighWordPosition);
            ushort extendedWord = (ushort)((endatDatumShift & ExtendedWordMask) >> ExtendedWordPosition);

            // The three words are written one by one, so a failure part way leaves a mix of old
            // and new words in the encoder.
            WriteParameter(DatumShiftRegisterAddress, lowWord);
            WriteParameter(DatumShiftRegisterAddress + 1, highWord);
            WriteParameter(DatumShiftRegisterAddress + 2, extendedWord);
        }

        /// <summary>
        /// Reads the datum shift of the linear encoder.
        /// </summary>
        /// <returns>The datum shift in meter.</returns>
        public float ReadDatumShiftOfLinearEncoder() {
            EndatEncoderType encoderType = _device.ManufacturerParameter.ReadEncoderType();
            if (encoderType == EndatEncoderType.RotaryEncoder) {
                throw new TamException("EnDat parameter read error; rotary encoder is in use");
            }

            // The double measuring step is narrowed to float, and a large count times a float step
            // loses precision.
            float measuringStep = (float)_device.ManufacturerParameter.ReadMeasuringStepOfLinearEncoder();
            long datumShift = ReadDatumShift();
            return measuringStep * datumShift;
        }

        /// <summary>
        ///  Reads the datum shift of the rotary encoder.
        /// </summary>
        /// <returns>The datum shift in radiant.</returns>
        public float ReadDatumShiftOfRotaryEncoder() {
            EndatEncoderType encoderType = _device.ManufacturerParameter.ReadEncoderType();
            if (encoderType == EndatEncoderType.LinearEncoder) {
                throw new TamException("EnDat parameter read error; linear encoder is in use");
            }

            float measuringSteps = (float)_device.ManufacturerParameter.ReadMeasuringStepsOfRotaryEncoder();
            long datumShift = ReadDatumShift();
            return ((datumShift / measuringSteps) * 2 * (float)Math.PI);
        }

        /// <summary>
        /// Writes the datum shift of the linear encoder
        /// </summary>
        /// <param name="datumShift">The datum shift in meter.</param>
        public void WriteDatumShiftOfLinearEncoder(float datumShift) {
            EndatEncoderType encoderType = _device.ManufacturerParameter.ReadEncoderType();
            if (encoderType == EndatEncoderType.RotaryEncoder) {
                throw new TamException("EnDat parameter read error; rotary encoder is in use");
            }

            float measuringStep = (float)_device.ManufacturerParameter.ReadMeasuringStepOfLinearEncoder();
            // A measuring step of zero gives an infinite or NaN quotient, and the cast to long
            // then gives no usable count.
            WriteDatumShift((long)(datumShift / measuringStep));
        }

        /// <summary>
        /// Writes the datum shift of the rotary encoder.
        /// </summary>
        /// <param name="datumShift">The datum shift in radiant.</param>
        public void WriteDatumShiftOfRotaryEncoder(float datumShift) {
            EndatEncoderType encoderType = _device.ManufacturerParameter.ReadEncoderType();
            if (encoderType == EndatEncoderType.LinearEncoder) {
                throw new TamException("EnDat parameter read error; linear encoder is in use");
            }

            float measuringSteps = (float)_device.ManufacturerParameter.ReadMeasuringStepsOfRotaryEncoder();
            WriteDatumShift((long)(datumShift * measuringSteps / 2 / (float)Math.PI));
        }
        #endregion

        #region diagnostic configuration
        /// <summary>
        /// Reads the diagnostic configuration, see EnDat specification.
        /// </summary>
        /// <returns>The diagnostic configuration</returns>
        public ushort ReadDiagnosticsConfiguration() {
            return ReadParameter(DiagnosticsConfigurationRegisterAddress);
        }

        /// <summary>
        /// Writes the diagnostic configuration.
        /// </summary>
        /// <remarks>
        /// See EnDat specification.
        /// </remarks>
        /// <param name="diagnosticConfiguration">The diagnostic configuration.</param>
        public void WriteDiagnosticsConfiguration(ushort diagnosticConfiguration) {
            WriteParameter(DiagnosticsConfigurationRegisterAddress, diagnosticConfiguration);
        }
        #endregion

        #region address assignment
        /// <summary>
        /// Reads the address assignment.
        /// </summary>
        /// <remarks>
        /// See EnDat specification.
        /// </remarks>
        /// <returns>Endat address</returns>
        public ushort ReadAddressAssignment() {
            return ReadParameter(AddressAssignmentRegisterAddress);
        }

        /// <summary>
        /// Writes the endat address. Has to be in the range between 0 and 31
        /// </summary>
        /// <param name="address">Endat address.</param>
        public void WriteAddressAssignment(ushort address) {
            WriteParameter(AddressAssignmentRegisterAddress, address);
        }
        #endregion

        /// <summary>
        /// Reads the instructions.
        /// </summary>
        /// <returns>EnDat instructions.</returns>
        public ushort ReadInstructions() {
            return ReadParameter(InstructionsRegisterAddress);
        }

        /// <summary>
        /// Writes EnDat instructions.
        /// </summary>
        /// <param name="instructions">The instructions to write.</param>
        public void WriteInstructions(ushort instructions) {
            WriteParameter(InstructionsRegisterAddress, instructions);
        }

        /// <summary>
        /// Reads the trigger threshold for warnings "excessive temperature".
        /// </summary>
        /// <returns>The threshold in Kelvin.</returns>
        public float ReadTriggerThresholdForWarningExcessiveTemperature() {
            return TemperatureResolution * ReadParameter(TriggerThresholdRegisterAddress);
        }

        /// <summary>
        /// Writes the trigger threshold for warnings "excessive temperature".
        /// </summary>
        /// <param name="triggerThresholdTemperature">The trigger threshold to write in Kelvin.</param>
        public void WriteTriggerThresholdForWarningExcessiveTemperature(float triggerThresholdTemperature) {
            WriteParameter(TriggerThresholdRegisterAddress, (ushort)(triggerThresholdTemperature / TemperatureResolution));
        }

        /// <summary>
        /// Reads the cycle time.
        /// </summary>
        /// <returns>Cycle time in sec.</returns>
        public float ReadCycleTime() {
            ushort endatCycleTimeLow = ReadParameter(CycleTimeRegisterAddress);
            ushort endatCycleTimeHigh = ReadParameter(CycleTimeRegisterAddress + 1);

            // The shift is done in int, so a high word of 0x8000 or more makes the value negative
            // before it is scaled.
            return OneNano * ((endatCycleTimeHigh << HighWordPosition) | endatCycleTimeLow);
        }

        /// <summary>
        /// Writes the cycle time.
        /// </summary>
        /// <param name="cycleTime">The cycle time.</param>
        public void WriteCycleTime(float cycleTime) {
            // The truncation to uint drops sub-nanosecond parts; times above about 4.29 s do not
            // fit in 32 bits.
            uint endatCycleTime = (uint)(cycleTime / OneNano);

            ushort lowWord = (ushort)(endatCycleTime & LowWordMask);
            ushort highWord = (ushort)((endatCycleTime & HighWordMask) >> HighWordPosition);

            WriteParameter(CycleTimeRegisterAddress, lowWord);
            WriteParameter(CycleTimeRegisterAddress + 1, highWord);
        }
    }
}
