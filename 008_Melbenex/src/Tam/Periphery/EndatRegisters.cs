using System;

namespace Melbenex.Tam.Periphery {
  /// <summary>
  /// Controls the EnDat interface.
  /// <para> <c>Supported devices:</c></para>
  /// <para> 0x042C (IceCubeDCD1)</para>
  /// </summary>
  public sealed class EndatControl {
    /// <summary>
    /// Gets whether this module has a EnDat interface.
    /// </summary>
    public Boolean HasEndat { get; }

    /// <summary>
    /// Gets whether the EnDat interface is implicitly assigned to the feedback connector.
    /// </summary>
    public Boolean EndatIsImplicitlyWiredUp { get; }

    /// <summary>
    /// Gets whether the EnDat interface supports <see cref="SaveCommutationToEncoderAngle"/>.
    /// </summary>
    public Boolean SupportsCommutationToEncoderAngle { get; }

    /// <summary>
    /// Reads the current absolute position counter of the rotatory encoder.
    /// </summary>
    /// <returns>The absolute position.</returns>
    public Double ReadAbsolutePosition() => 0;

    /// <summary>
    /// Sets the module to position control mode using EnDat.
    /// </summary>
    public void SetToPositionControlModeUsingEndat() { }

    /// <summary>
    /// Sets the module to position control mode using the internal encoder.
    /// </summary>
    public void SetToPositionControlModeUsingInternalEncoder() { }

    /// <summary>
    /// Initializes the EnDat communication by reading required parameter from the serial encoder.
    /// <para>
    /// This function must not be called before A4 is in power.
    /// </para>
    /// </summary>
    public void InitializeEndatInterface() { }

    /// <summary>
    /// The corresponding setting in Motion Setup is set by reading a value from the encoder.
    /// </summary>
    /// <returns>The commutation angle in encoder angle.</returns>
    public Single SaveCommutationToEncoderAngle() => 0;

    /// <summary>
    /// If supported, sets the commutation angle in encoder angle from <see cref="SaveCommutationToEncoderAngle"/>.
    /// </summary>
    /// <returns>The commutation angle in encoder angle.</returns>
    public Single RetrieveCommutationToEncoderAngle() => 0;
  }


  /// <summary>
  /// The EnDat manufacturer parameters.
  /// </summary>
  public class EndatManufacturerParameter {
    /// <summary>
    /// Retrieve the mask of the given register.
    /// </summary>
    /// <param name="maskNumber"><paramref name="maskNumber"/> &gt; 0 and <paramref name="maskNumber"/> &lt; 7.</param>
    /// <returns></returns>
    public UInt16 ReadMaskRegister(Byte maskNumber) => 0;

    /// <summary>
    /// Retrieves the version of the interface.
    /// </summary>
    /// <returns></returns>
    public UInt16 ReadVersionOfInterface() => 0;

    /// <summary>
    /// Retrieves the start and end addresses of bank 0, bank 1, bank 2, and bank 3.
    /// </summary>
    /// <returns>{0x00AA, 0x1133, 0x3373, 0x44AA}</returns>
    public UInt16[] ReadOemParameterMemoryAllocation() => null;

    /// <summary>
    /// Retrieves the start and end addressed of the banks where
    /// compensation values for position measurements may be stored.
    /// </summary>
    /// <returns></returns>
    public UInt16[] ReadCompensationValuesAllocation() => null;

    /// <summary>
    /// Retrieves the number of clock pulses [^] which are required to transfer the position value.
    /// <para>The unit is the number of clock pulses required to transfer the position value multiplied by 8.</para>
    /// </summary>
    /// <returns>Typical values are 40 (1) and 48 (6).</returns>
    public Byte ReadNumberOfClockPulsesForTransferOfThePositionValue() => 0;

    /// <summary>
    /// Retrieves the encoder type and subtype.
    /// </summary>
    /// <returns></returns>
    public EndatEncoderTypeDetailed ReadEncoderTypeDetailed() => 0;

    /// <summary>
    /// Retrieves the linear or rotatory encoder type.
    /// </summary>
    /// <returns></returns>
    public EndatEncoderType ReadEncoderType() => 0;

    /// <summary>
    /// Retrieves the signal period length of a linear encoder.
    /// </summary>
    /// <returns>Can be <see cref="Single.NaN"/> if encoder type is incorrect.</returns>
    public Single ReadSignalPeriodLengthOfLinearEncoder() => 0;

    /// <summary>
    /// Retrieves the signal periods per revolutions of a rotatory encoder.
    /// </summary>
    /// <returns>Can be 0 if encoder type is incorrect.</returns>
    public UInt32 ReadSignalPeriodsPerRevolutionOfRotaryEncoder() => 0;

    /// <summary>
    /// Retrieves the number of distinguishable revolutions.
    /// </summary>
    /// <returns></returns>
    public UInt16 ReadNumberOfDistinguishableRevolutions() => 0;

    /// <summary>
    /// Retrieves the incremental distance between two consecutive reference marks placed in a linear encoder.
    /// When distancecoded reference marks are used, the incremental distance is equal to the nominal increment.
    /// </summary>
    /// <returns>Can be <see cref="Single.NaN"/> if encoder type is incorrect.</returns>
    public Single ReadIncrementOfReferenceMarksOfLinearEncoder() => 0;

    /// <summary>
    /// Retrieves the incremental distance between two consecutive reference marks placed in a rotatory encoder.
    /// When distancecoded reference marks are used, the incremental distance is equal to the nominal increment.
    /// </summary>
    /// <returns>Can be <see cref="Single.NaN"/> if encoder type is incorrect.</returns>
    public Single ReadIncrementOfReferenceMarksOfRotaryEncoder() => 0;

    /// <summary>
    /// Retrieves the distance - positive or negative - between the position value "0" and the first (or start) reference mark.
    /// </summary>
    /// <returns></returns>
    public Single ReadPositionOfTheFirstReferenceMark() => 0;

    /// <summary>
    /// Retrieves the smallest distinguishable position difference of a linear encoder.
    /// </summary>
    /// <returns>There are 2'147'483'648 ticks per step.</returns>
    public Double ReadMeasuringStepOfLinearEncoder() => 0;

    /// <summary>
    /// Retrieves the total number of smallest distinguishable rotations.
    /// </summary>
    /// <returns>Can be 0 if encoder type is incorrect.</returns>
    public UInt32 ReadMeasuringStepsOfRotaryEncoder() => 0;

    /// <summary>
    /// Retrieves the distance between the origin of the absolute measuring range and the zero point of the incremental signals (linear encoder).
    /// </summary>
    /// <returns>Returns <see cref="Single.NaN"/> if encoder type is incorrect.</returns>
    public Single ReadDatumShiftOfLinearEncoder() => 0;

    /// <summary>
    /// Retrieves the negative datum shift from the start of the absolute measuring range.
    /// </summary>
    /// <returns>Returns <see cref="Single.NaN"/> if encoder type is incorrect.</returns>
    public Single ReadDatumShiftOfRotaryEncoder() => 0;

    /// <summary>
    /// Retrieves the ID number.
    /// </summary>
    /// <returns></returns>
    public String ReadIdNumber() => null;

    /// <summary>
    /// Retrieves the serial number.
    /// </summary>
    /// <returns></returns>
    public String ReadSerialNumber() => null;

    /// <summary>
    /// Whether the travel direction is positive.
    /// <para>
    /// The default setting for a position value according to EnDat standard is
    /// positive when the scanning head moves along the indexed side of the linear scale
    /// or when the marked axial end of a rotatory encoder rotates clockwise.
    /// </para>
    /// </summary>
    /// <returns></returns>
    public Boolean ReadIsPositiveDirection() => false;

    /// <summary>
    /// Whether the external diagnostics are configured.
    /// </summary>
    /// <returns></returns>
    public Boolean ReadExternalConfigurationDiagnostics() => false;

    /// <summary>
    /// Retrieves the maximum permissible mechanical velocity of a linear encoder.
    /// </summary>
    /// <returns>Can be <see cref="Single.NaN"/> if encoder type is incorrect.</returns>
    public Single ReadMaximumPermissibleMechanicalVelocityOfLinearEncoder() => 0;

    /// <summary>
    /// Retrieves the maximum mechanical velocity of a rotatory encoder.
    /// </summary>
    /// <returns>Can be <see cref="Single.NaN"/> if encoder type is incorrect.</returns>
    public Single ReadMaximumPermissibleMechanicalVelocityOfRotaryEncoder() => 0;

    /// <summary>
    /// Retrieves the supported hardware errors.
    /// </summary>
    /// <returns></returns>
    public EndatHardwareErrors ReadSupportedErrorMessages() => 0;

    /// <summary>
    /// Retrieves the supported hardware warnings.
    /// </summary>
    /// <returns></returns>
    public EndatHardwareWarnings ReadSupportedWarnings() => 0;

    /// <summary>
    /// Retrieve the EnDat command set.
    /// </summary>
    /// <returns></returns>
    public EndatCommandSet ReadEndatCommandSet() => 0;

    /// <summary>
    /// Retrieve the EnDat version.
    /// </summary>
    /// <returns></returns>
    public EndatVersion ReadEndatVersion() => 0;

    /// <summary>
    /// Retrieve the measuring length.
    /// </summary>
    /// <returns></returns>
    public Single ReadMeasuringLength() => 0;

    /// <summary>
    /// Retrieve the maximum processing time.
    /// </summary>
    /// <returns></returns>
    public Single ReadMaximumProcessingTime() => 0 * 1e-9f;

    /// <summary>
    /// Retrieve the encoder description.
    /// </summary>
    /// <returns></returns>
    public String ReadOrderingDescription() => null;

    /// <summary>
    /// Returns whether the encoder has incremental signals.
    /// </summary>
    /// <returns></returns>
    public Boolean ReadHasIncrementalSignals() => false;

    /// <summary>
    /// Retrieve the checksum.
    /// </summary>
    /// <returns></returns>
    public EndatCommandSet ReadChecksum() => 0;
  }

  /// <summary>
  /// A service to access a OEM memory in the EnDat interface.
  /// </summary>
  /// <seealso cref="Melbenex.Tam.Periphery.SerialEncoderDevice.OemMemory0"/>
  /// <seealso cref="Melbenex.Tam.Periphery.SerialEncoderDevice.OemMemory1"/>
  /// <seealso cref="Melbenex.Tam.Periphery.SerialEncoderDevice.OemMemory2"/>
  /// <seealso cref="Melbenex.Tam.Periphery.SerialEncoderDevice.OemMemory3"/>
  public class EndatOemMemory {
    /// <summary>
    /// Internal factory that builds the view for one OEM memory bank; instances are not created
    /// from outside the assembly.
    /// </summary>
    internal static EndatOemMemory Create(SerialEncoderDevice device, EndatOemMemoryRange range) => new EndatOemMemory();

    /// <summary>
    /// Gets the memory bank.
    /// </summary>
    public EndatOemMemoryRange Range { get; }

    /// <summary>
    /// Gets the start address of this memory bank.
    /// </summary>
    public Byte StartAddress { get; }

    /// <summary>
    /// Gets the last address of this memory bank.
    /// </summary>
    public Byte EndAddress { get; }

    /// <summary>
    /// Gets whether the bank is available.
    /// </summary>
    public Boolean IsAvailable { get; }

    /// <summary>
    /// Reads a 16-bit unsigned integer.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <returns>The value.</returns>
    /// <exception cref="InvalidOperationException">Is not <see cref="IsAvailable"/></exception>
    /// <exception cref="ArgumentException">Is not in range <see cref="StartAddress"/> to <see cref="EndAddress"/></exception>
    public UInt16 ReadShort(Byte address) => 0;

    /// <summary>
    /// Reads a 32-bit signed integer.
    /// </summary>
    /// <param name="address">Is in range <see cref="StartAddress"/> (inclusive) to sizeof(int)-1 bytes before <see cref="EndAddress"/>, inclusive.</param>
    /// <returns>The value.</returns>
    /// <exception cref="InvalidOperationException">Is not <see cref="IsAvailable"/></exception>
    /// <exception cref="ArgumentException">Is not in range <see cref="StartAddress"/> to sizeof(int)-1 bytes before <see cref="EndAddress"/>, inclusive.</exception>
    public Int32 ReadInt(Byte address) => 0;

    /// <summary>
    /// Reads a 32-bit floating point number.
    /// </summary>
    /// <param name="address">Is in range <see cref="StartAddress"/> (inclusive) to sizeof(float)-1 bytes before <see cref="EndAddress"/>, inclusive.</param>
    /// <returns>The value.</returns>
    /// <exception cref="InvalidOperationException">Is not <see cref="IsAvailable"/></exception>
    /// <exception cref="ArgumentException">Is not in range <see cref="StartAddress"/> to sizeof(float)-1 bytes before <see cref="EndAddress"/>, inclusive.</exception>
    public Single ReadSingle(Byte address) => 0;

    /// <summary>
    /// Writes an 16-bit unsigned integer.
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="value">The value to write.</param>
    /// <exception cref="InvalidOperationException">Is not <see cref="IsAvailable"/></exception>
    /// <exception cref="ArgumentException">Is not in range <see cref="StartAddress"/> to <see cref="EndAddress"/></exception>
    public void WriteShort(Byte address, UInt16 value) { }

    /// <summary>
    /// Writes a 32-bit signed integer.
    /// </summary>
    /// <param name="address">Is in range <see cref="StartAddress"/> (inclusive) to sizeof(int)-1 bytes before <see cref="EndAddress"/>, inclusive.</param>
    /// <param name="value">The value to write.</param>
    /// <exception cref="InvalidOperationException">Is not <see cref="IsAvailable"/></exception>
    /// <exception cref="ArgumentException">Is not in range <see cref="StartAddress"/> to sizeof(int)-1 bytes before <see cref="EndAddress"/>, inclusive.</exception>
    public void WriteInt(Byte address, Int32 value) { }

    /// <summary>
    /// Writes a 32-bit floating point number.
    /// </summary>
    /// <param name="address">Is in range <see cref="StartAddress"/> (inclusive) to sizeof(float)-1 bytes before <see cref="EndAddress"/>, inclusive.</param>
    /// <param name="value">The value to write.</param>
    /// <exception cref="InvalidOperationException">Is not <see cref="IsAvailable"/></exception>
    /// <exception cref="ArgumentException">Is not in range <see cref="StartAddress"/> to sizeof(float)-1 bytes before <see cref="EndAddress"/>, inclusive.</exception>
    public void WriteSingle(Byte address, Single value) { }
  }

  /// <summary>
  /// Provides functions to read the manufacturer specific parameters.
  /// </summary>
  public class Endat22ManufacturerParameter {
    /// <summary>
    /// Gets the serial encoder device for direct access to the internal registers.
    /// </summary>
    public SerialEncoderDevice Device { get; }
  }

  /// <summary>
  /// Provides functions to read the operating parameters of the EnDat interface.
  /// </summary>
  public class EndatOperatingParameter {
    /// <summary>
    /// Retrieves the distance between the origin of the absolute measuring range and the zero point of the incremental signals (linear encoder).
    /// </summary>
    /// <returns>Can be <see cref="Single.NaN"/> if encoder type is incorrect, or if value set is too big or too small.</returns>
    public Single ReadDatumShiftOfLinearEncoder() => 0;

    /// <summary>
    /// Retrieves the negative datum shift from the start of the absolute measuring range.
    /// </summary>
    /// <returns>Can be <see cref="Single.NaN"/> if encoder type is incorrect, or if value set is too big or too small.</returns>
    public Single ReadDatumShiftOfRotaryEncoder() => 0;

    /// <summary>
    /// Sets the distance between the origin of the absolute measuring range and the zero point of the incremental signals (linear encoder).
    /// </summary>
    /// <param name="datumShift">Distance between origin and zero point measured in millimeter.</param>
    /// <exception cref="ArgumentOutOfRangeException">Value is too big or too small (Range allowed: -3.2768e3 .. 3.2767e3).</exception>
    public void WriteDatumShiftOfLinearEncoder(Single datumShift) { }

    /// <summary>
    /// Sets the negative datum shift from the start of the absolute measuring range.
    /// </summary>
    /// <param name="datumShift">Negative datum shift from the start of the absolute measuring range; measured in degrees.</param>
    /// <exception cref="ArgumentOutOfRangeException">Value is too big or too small (Range allowed: -3.2770e4 .. 3.2766e4).</exception>
    public void WriteDatumShiftOfRotaryEncoder(Single datumShift) { }

    /// <summary>
    /// Retrieves the configuration of error / warning messages.
    /// </summary>
    /// <returns>Can be 0 if encoder type is incorrect.</returns>
    public UInt16 ReadDiagnosticsConfiguration() => 0;

    /// <summary>
    /// Sets the configuration of error / warning messages.
    /// </summary>
    /// <param name="diagnosticConfiguration">Diagnostic configuration</param>
    /// <exception cref="ArgumentOutOfRangeException">Value is too big or too small (Range allowed: 0 .. 2047).</exception>
    public void WriteDiagnosticsConfiguration(UInt16 diagnosticConfiguration) { }

    /// <summary>
    /// Retrieves the interface address
    /// </summary>
    public UInt16 ReadAddressAssignment() => 0;

    /// <summary>
    /// Writes the interface address
    /// </summary>
    /// <param name="address">Can be 0 .. 511</param>
    public void WriteAddressAssignment(UInt16 address) { }

    /// <summary>
    /// Retrieves the encoder manufacturer instructions
    /// </summary>
    public UInt16 ReadInstructions() => 0;

    /// <summary>
    /// Writes the encoder manufacturer instructions
    /// </summary>
    /// <param name="instructions">Can be 0 .. 255</param>
    public void WriteInstructions(UInt16 instructions) { }

    /// <summary>
    /// Retrieves the trigger threshold for warning "excessive temperature".
    /// </summary>
    /// <returns>Value is in degree Celsius.</returns>
    public Single ReadTriggerThresholdForWarningExcessiveTemperature() => 0;

    /// <summary>
    /// Sets the trigger threshold for warning "excessive temperature".
    /// </summary>
    /// <param name="triggerThresholdTemperature">Value is in degree Celsius.</param>
    /// <exception cref="ArgumentOutOfRangeException" />
    public void WriteTriggerThresholdForWarningExcessiveTemperature(Single triggerThresholdTemperature) { }

    /// <summary>
    /// Retrieve the minimal time in seconds required between two positions.
    /// </summary>
    /// <returns></returns>
    public Single ReadCycleTime() => 0;

    /// <summary>
    /// Sets the minimal time in seconds required between two positions.
    /// It is required to wait at least this time before sending EnDat communication!
    /// </summary>
    /// <param name="cycleTime">Minimal time in seconds.</param>
    /// <exception cref="ArgumentOutOfRangeException" />
    public void WriteCycleTime(Single cycleTime) { }
  }

  /// <summary>
  /// Provides access to the EnDat interface operation state.
  /// </summary>
  public class EndatOperatingCondition {
    /// <summary>
    /// Retrieves error state of encoder.
    /// </summary>
    /// <returns></returns>
    public EndatHardwareErrors ReadErrorState() => 0;

    /// <summary>
    /// Resets all error states.
    /// </summary>
    public void ResetErrorState() { }

    /// <summary>
    /// Retrieves warning state of encoder.
    /// </summary>
    /// <returns></returns>
    public EndatHardwareWarnings ReadWarningsState() => 0;

    /// <summary>
    /// Resets all warnings states.
    /// </summary>
    public void ResetWarningsState() { }

    /// <summary>
    /// Retrieves the write protection state.
    /// </summary>
    /// <returns></returns>
    public EndatWriteProtection ReadWriteProtectedState() => 0;

    /// <summary>
    /// Retrieves the states of the initialisation functions.
    /// </summary>
    /// <returns></returns>
    public EndatInitializingFunctions ReadInitializingFunctions() => 0;

    /// <summary>
    /// Sets the states of the initialisation functions.
    /// </summary>
    /// <param name="initFunctions"></param>
    public void WriteInitializingFunctions(EndatInitializingFunctions initFunctions) { }
  }
}
