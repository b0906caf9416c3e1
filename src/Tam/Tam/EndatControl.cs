using System;
using System.Globalization;
using Melbenex.Diagnostics;
using Melbenex.Tam.Periphery;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam
{
    /// <summary>
    /// Control of EnDat encoder in combination with EnDat peripheral device and an analog encoder peripheral device.
    /// </summary>
    public sealed class EndatControl
    {
        private readonly int _axisIndex;
        private readonly SerialEncoderDevice _endatPeripheralDevice;
        private readonly EncoderDevice _encoderPeripheralDevice;
        private readonly ITamRegister<float> _commutationToEncoderAngleRegister;
        private readonly ITamReadonlyRegister _encoderPitchRegister;
        private readonly ITamReadonlyRegister<bool> _invertEncoderDirectionRegister;
        /// <summary>
        /// Set once initialization succeeds and never reset, so InitializeEndat runs at most once
        /// per instance.
        /// </summary>
        private bool _isEndatInitialized;

        /// <summary>
        /// Constructor one instance per <see cref="TamAxis"/>.
        /// </summary>
        /// <param name="axis"></param>
        public EndatControl(TamAxis axis)
        {
            if (axis == null)
                throw new ArgumentNullException(nameof(axis));

            _axisIndex = axis.AxisIndex;
            var reg = ((TamDevice)axis.Drive).Reg;

            // Any of these registers may come back null when the firmware lacks them. Each use
            // below checks for null first.
            reg.GetEndatControlRegisters(_axisIndex, out _commutationToEncoderAngleRegister, out _encoderPitchRegister, out _invertEncoderDirectionRegister);

            var periphery = axis.Drive.Station.Periphery;
            // Both devices are optional. A missing or differently typed device leaves the field
            // null and turns most methods into no-ops.
            if (periphery.Contains(PeripheryDeviceIdentification.SerialEncoder, _axisIndex))
                _endatPeripheralDevice = periphery.GetDevice(PeripheryDeviceIdentification.SerialEncoder, _axisIndex) as SerialEncoderDevice;

            if (periphery.Contains(PeripheryDeviceIdentification.Encoder, _axisIndex))
                _encoderPeripheralDevice = periphery.GetDevice(PeripheryDeviceIdentification.Encoder, _axisIndex) as EncoderDevice;
        }

        #region public methods
        /// <summary>
        /// True if the communications to an EnDat encoder is wired up.
        /// </summary>
        /// <remarks>
        /// In case this property returns False the communications are disconnected and all methods in this class become void.
        /// </remarks>
        public bool HasEndat => _endatPeripheralDevice != null;

		/// <summary>
		/// True, if EnDat is wired up to a converter that is matching the type of the encoder.
		/// </summary>
		public bool EndatIsImplicitlyWiredUp => _endatPeripheralDevice != null && _endatPeripheralDevice.Layout.Contains(PeripheryDeviceIdentification.AnalogEncoder);

        /// <summary>
		/// True, if the firmware supports saving commutation to encoder angle offset to EnDat OEM memory.
        /// </summary>
        public bool SupportsCommutationToEncoderAngle => _commutationToEncoderAngleRegister != null;

		/// <summary>
		/// Falls back to 1.0 when the pitch register is missing, so positions come out in signal
		/// periods.
		/// </summary>
		double ReadEncoderPitch()
		{
	        return _encoderPitchRegister != null
                ? Convert.ToDouble(_encoderPitchRegister.ReadAsObject(), CultureInfo.InvariantCulture)
	            : 1.0;
		}

        /// <summary>
        /// Reads absolute position or angle or distance.
        /// Only if the EnDat connection is available: <see cref="HasEndat"/>.
        /// Zero exactly at axis or rotary table coordinate zero in position mode.
        /// In case of a rotary table the coordinate zero does not match with the zero angle of the sine reaching the Tria-Link converter.
        /// For simple linear or rotary encoders this matches the index pulse position.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="TamException">Internal error: unknown encoder type.</exception>
        public double ReadAbsolutePosition()
        {
            // Needs both the EnDat device and the encoder device; otherwise the result is 0.0
            // rather than an exception.
            if (HasEndat && _encoderPeripheralDevice != null)
            {
                double result;
                InitializeEndatInterface();

                // The cyclic position read is paused while the encoder is queried, and restored
                // afterwards only if it was active before.
                var isPositionReadModeActive = _endatPeripheralDevice.ReadEnableCyclicState();
                _endatPeripheralDevice.SwitchOffPositionReadMode();

                var isPositiveDirection = _endatPeripheralDevice.ManufacturerParameter.ReadIsPositiveDirection();

                switch (_endatPeripheralDevice.EncoderType)
                {
                    case EndatEncoderType.LinearEncoder:
                        result = _endatPeripheralDevice.ReadEncoderPosition();
                        break;
                    case EndatEncoderType.RotaryEncoder:
                        var signalPeriodsPerRevolution = _endatPeripheralDevice.ManufacturerParameter.ReadSignalPeriodsPerRevolutionOfRotaryEncoder();
                        if (signalPeriodsPerRevolution != 0)
                        {
                            // Integer division. For example, 2048 steps per revolution and 512
                            // periods give 2048 / 512 / 4 = 1 step per quarter period.
                            var measureStepsPerPeriod = _endatPeripheralDevice.ManufacturerParameter.ReadMeasuringStepsOfRotaryEncoder() / signalPeriodsPerRevolution / 4;

                            var encoderCounter = _endatPeripheralDevice.ReadEncoderCounter();
                            // Division by zero follows if the integer division above rounds down
                            // to 0, that is, if steps < 4 × periods.
                            var reducedEncoderCounter = encoderCounter / measureStepsPerPeriod; //Gets position in number of periods how many u have moved from zero. This does not matter which resolution the controller has.
                            // The low two bits give the quarter period, 0..3. For example, counter
                            // 13 gives quarter 1 and period 3.
                            var highestStepIndex = (uint)(reducedEncoderCounter & 0x3);//0x3 = B'11
                            
                            //Helper to know in which interval we are
                            var specialPosition = (long)(reducedEncoderCounter / 4);

                            bool invertDirection = default;
                            if (_invertEncoderDirectionRegister != null)
                                invertDirection = _invertEncoderDirectionRegister.Read();

                            var encoderAnalogSignalB = _encoderPeripheralDevice.EncoderAnalogSignalBCorrected.ReadScaledValue();
                            var encoderAnalogSignalA = _encoderPeripheralDevice.EncoderAnalogSignalACorrected.ReadScaledValue();
                            // With direction inverted, A and B swap roles, so the angle below
                            // turns the other way.
                            if (invertDirection)
                            {
                                encoderAnalogSignalB = _encoderPeripheralDevice.EncoderAnalogSignalACorrected.ReadScaledValue();
                                encoderAnalogSignalA = _encoderPeripheralDevice.EncoderAnalogSignalBCorrected.ReadScaledValue();
                            }

                            // The angle is mapped into [0, 2π) so that its quarter index below is
                            // 0..3.
                            var encoderAngle = System.Math.Atan2(encoderAnalogSignalB, encoderAnalogSignalA);
                            if (encoderAngle < 0)
                                encoderAngle += 2 * System.Math.PI;
                            var encoderAngleInterval = (uint)System.Math.Floor(encoderAngle / (0.5 * System.Math.PI));
                            bool isInterval;
                            // Each case accepts angles within a half circle centred on the quarter
                            // the digital counter reports. An angle outside it means the analog
                            // signals sit 180° off and are negated below.
                            switch (highestStepIndex)
                            {
                                case 0:
                                    if (encoderAngle > 1.75 * System.Math.PI | encoderAngle < 0.75 * System.Math.PI)
                                        isInterval = true;
                                    else
                                        isInterval = false;
                                    break;
                                case 1:
                                    if (encoderAngle > 0.25 * System.Math.PI && encoderAngle < 1.25 * System.Math.PI)
                                        isInterval = true;
                                    else
                                        isInterval = false;
                                    break;
                                case 2:
                                    if (encoderAngle > 0.75 * System.Math.PI && encoderAngle < 1.75 * System.Math.PI)
                                        isInterval = true;
                                    else
                                        isInterval = false;
                                    break;
                                case 3:
                                    if (encoderAngle > 1.25 * System.Math.PI || encoderAngle < 0.25 * System.Math.PI)
                                        isInterval = true;
                                    else
                                        isInterval = false;
                                    break;
                                default:
                                    isInterval = true;
                                    break;
                            }
                            if (!isInterval) //correcting 180° offset
                            {
                                encoderAnalogSignalB = -encoderAnalogSignalB;
                                encoderAnalogSignalA = -encoderAnalogSignalA;

                                encoderAngle = System.Math.Atan2(encoderAnalogSignalB, encoderAnalogSignalA);
                                if (encoderAngle < 0)
                                    encoderAngle += 2 * System.Math.PI;
                                encoderAngleInterval = (uint)System.Math.Floor(encoderAngle / (0.5 * System.Math.PI));
                            }

                            //Find right interval
                            if (highestStepIndex == 0 && encoderAngleInterval == 3)
                                specialPosition -= 1;
                            else if (highestStepIndex == 3 && encoderAngleInterval == 0)
                                specialPosition += 1;

                            //Calculate position
                            var signalPeriodLength = ReadEncoderPitch();
                            // For example, period 3, angle π and pitch 2.0 give (3 + 0.5) × 2.0 =
                            // 7.0, or (3 − 0.5) × 2.0 = 5.0 in the negative direction.
                            if (isPositiveDirection)
                                result = (specialPosition + encoderAngle / (2 * System.Math.PI)) * signalPeriodLength;
                            else
                                result = (specialPosition - encoderAngle / (2 * System.Math.PI)) * signalPeriodLength;
                        }
                        else
                            result = _endatPeripheralDevice.ReadEncoderPosition();
                        break;
                    default:
                        // Restores the read mode before throwing, so an unknown type does not
                        // leave cyclic reading switched off.
                        if (isPositionReadModeActive)
                            _endatPeripheralDevice.SwitchToPositionReadMode();

                        throw new TamException("Internal error: unknown encoder type.");
                }

                if (isPositionReadModeActive)
                    _endatPeripheralDevice.SwitchToPositionReadMode();

                return result;
            }
            return 0.0;
        }

        /// <summary>
        /// Replaces the shift counter. <see cref="HasEndat">Communications with an EnDat encoder must be available.</see>
        /// </summary>
        public void SetToPositionControlModeUsingEndat()
        {
            if (HasEndat && _encoderPeripheralDevice != null)
            {
                InitializeEndatInterface();
                _endatPeripheralDevice.SwitchOffPositionReadMode();
                var signalPeriod = ReadEncoderPitch();
                // The shift is cleared to 0 before the EnDat shift is computed, so that the
                // computation does not include the previous shift.
                _encoderPeripheralDevice.SetToPositionControlModeUsingEndat(0);
                var positionShift = _endatPeripheralDevice.GetPositionShiftForControllerPosition(signalPeriod);
                _encoderPeripheralDevice.SetToPositionControlModeUsingEndat(positionShift);
                // Cyclic reading is always switched on afterwards, whatever its state before the
                // call.
                _endatPeripheralDevice.SwitchToPositionReadMode();
            }
        }

		/// <summary>
		/// Set EnDat position control mode to internal encoder position, e.g. when moving with a defined phase (Piezo).
		/// <see cref="HasEndat">Communications with an EnDat encoder must be available.</see>
		/// </summary>
		public void SetToPositionControlModeUsingInternalEncoder()
		{
			if (HasEndat && _encoderPeripheralDevice != null)
			{
				// Only warns; the switch to the internal encoder goes ahead regardless.
				Log.WarnIf(!EndatIsImplicitlyWiredUp, "Communication with EnDat encoder digital interface disconnected.");
				_encoderPeripheralDevice.SetToPositionControlModeUsingInternalEncoder();
				_endatPeripheralDevice.SwitchOffPositionReadMode();
			}
		}
		
		/// <summary>
		/// Call this method to update the encoder status and refresh the periphery values completely.
		/// However, in most cases you do not need to call this, since it is called internally.
		/// Therefore it is recommended to call this only if the manufactured encoder does not support
		/// initialization on the first try.
		/// </summary>
		public void InitializeEndatInterface()
        {
            if (HasEndat && !_isEndatInitialized)
            {
                // Without a matching analog converter, the shift is cleared first so that
                // initialization starts from position 0.
                if (!EndatIsImplicitlyWiredUp && _encoderPeripheralDevice != null)
                {
                    _encoderPeripheralDevice.SetToPositionControlModeUsingEndat(0);
                }

                var periphery = _endatPeripheralDevice.Layout;
                _endatPeripheralDevice.InitializeEndat();
                // Set before the mode calls below. Those calls re-enter InitializeEndatInterface
                // via SetToPositionControlModeUsingEndat, and the flag stops the recursion.
                _isEndatInitialized = true;

                if (_encoderPeripheralDevice != null)
                {
                    var supportsSignals = _endatPeripheralDevice.ManufacturerParameter.ReadHasIncrementalSignals();
                    // Uses the internal encoder only when both the analog converter and
                    // incremental signals are present. Every other case uses the EnDat position.
                    if (periphery.Contains(PeripheryDeviceIdentification.AnalogEncoder) && supportsSignals)
					{
						SetToPositionControlModeUsingInternalEncoder();
					}
                    else
                    {
                        Log.WarnIf(supportsSignals && !periphery.Contains(PeripheryDeviceIdentification.AnalogEncoder), "{0} does not support utilization of EnDat sub-resolution.", periphery.Owner.FirmwareInfo.Name);
						SetToPositionControlModeUsingEndat();
					}
                }
            }
        }

        /// <summary>
        /// <see cref="HasEndat">Communications with an EnDat encoder must be available.</see>
        /// If the encoder doesn't support saving data to the manufacturer memory zero will be returned.
        /// </summary>
        /// <returns>the commutation to encoder angle offset value in the manufacturer memory of the EnDat encoder.</returns>
        public float SaveCommutationToEncoderAngle()
        {
            if (HasEndat && SupportsCommutationToEncoderAngle)
            {
                this.InitializeEndatInterface();
                var value = _commutationToEncoderAngleRegister.Read();
                // Always the start of the first available OEM area, so a later save overwrites the
                // earlier value.
                var oemMemory = _endatPeripheralDevice.GetFirstAvailableOemMemory();
                oemMemory.WriteSingle(oemMemory.StartAddress, value);
                return value;
            }
            else
                return 0;
        }
        /// <summary>
        /// Read the commutation to encoder angle offset from manufacturer memory of the EnDat encoder and returns it.
        /// <see cref="HasEndat">Communications with an EnDat encoder must be available.</see>
        /// If the encoder doesn't support saving data to the manufacturer memory zero will be returned.
        /// </summary>
        /// <returns>the commutation to encoder angle offset value in the manufacturer memory of the EnDat encoder.</returns>
        public float RetrieveCommutationToEncoderAngle()
        {
            if (HasEndat && SupportsCommutationToEncoderAngle)
            {
                this.InitializeEndatInterface();
                var oemMemory = _endatPeripheralDevice.GetFirstAvailableOemMemory();
                var value = oemMemory.ReadSingle(oemMemory.StartAddress);
                // The value read from encoder memory is also written to the drive register, so the
                // drive takes over the stored offset.
                _commutationToEncoderAngleRegister.Write(value);
                return value;
            }
            else
                return 0;
        }
        #endregion public methods
    }
}
