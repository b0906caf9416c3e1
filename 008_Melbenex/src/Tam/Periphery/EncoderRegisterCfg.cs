using System.CodeDom.Compiler;
using Melbenex.TriaLink;

#pragma warning disable 1591
#pragma warning disable 1570

namespace Melbenex.Tam.Periphery {
  /// <summary>
  /// Represents the EncoderAnalogConfiguration.
  /// </summary>
  public struct EncoderAnalogConfiguration {
    #region Fields

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    uint rawValue;

    private const uint POSITION_SHIFT_MASK = 0b1111_1000U;
    private const ushort POSITION_SHIFT_OFFSET = 3;
    public const float POSITION_SHIFT_MAX = 31;
    #endregion Fields

    #region Constructors

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    internal EncoderAnalogConfiguration(uint rawValue) {
      this.rawValue = rawValue;
    }

    /// <summary>
    /// Creates a new instance of EncoderAnalogConfiguration.
    /// </summary>
    /// <param name="source">Value to set <see cref="Source"/>.</param>
    /// <param name="positionShift">Value to set <see cref="PositionShift"/>.</param>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public EncoderAnalogConfiguration(EncoderSource source, ushort positionShift) {
      rawValue = ((uint)source & 0b111U) | (((uint)positionShift << POSITION_SHIFT_OFFSET) & POSITION_SHIFT_MASK);
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Gets or sets the encoder source.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public EncoderSource Source {
      get => (EncoderSource)((rawValue >> 0) & 0b111U);
      set => rawValue = (rawValue & ~0b111u) | (((uint)value & 0b111U) << 0);
    }

    /// <summary>
    /// Gets or sets position shift. Up to 31.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public ushort PositionShift {
      get => (ushort)((rawValue & POSITION_SHIFT_MASK) >> POSITION_SHIFT_OFFSET);
      set => rawValue = (rawValue & ~POSITION_SHIFT_MASK) | (((uint)value << POSITION_SHIFT_OFFSET) & POSITION_SHIFT_MASK);
    }

    #endregion Properties

    #region Operators

    /// <summary>
    /// Determines whether two specified instances of <see cref="EncoderAnalogConfiguration"/> are equal.
    /// </summary>
    /// <param name="v1">The left value to compare.</param>
    /// <param name="v2">The right value to compare.</param>
    /// <returns>
    /// true if v1 and v2 represent the same value; otherwise, false.
    /// </returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static bool operator ==(EncoderAnalogConfiguration v1, EncoderAnalogConfiguration v2) => v1.rawValue == v2.rawValue;

    /// <summary>
    /// Determines whether two specified instances of <see cref="EncoderAnalogConfiguration"/> are not equal.
    /// </summary>
    /// <param name="v1">The left value to compare.</param>
    /// <param name="v2">The right value to compare.</param>
    /// <returns>
    /// true if v1 and v2 do not represent the same value; otherwise, false.
    /// </returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static bool operator !=(EncoderAnalogConfiguration v1, EncoderAnalogConfiguration v2) => v1.rawValue != v2.rawValue;

    /// <summary>
    /// Converts a 32-Bit value to an instance of <see cref="EncoderAnalogConfiguration"/>.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns> The converted value.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static implicit operator EncoderAnalogConfiguration(uint value) => ToEncoderAnalogConfiguration(value);

    /// <summary>
    /// Converts an instance of <see cref="EncoderAnalogConfiguration"/> to a 32-Bit value.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns> The converted value.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static implicit operator uint(EncoderAnalogConfiguration value) => ToUint32(value);

    #endregion Operators

    #region Converters

    /// <summary>
    /// Converts a 32-Bit value to an instance of <see cref="EncoderAnalogConfiguration"/>.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns> The converted value.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static EncoderAnalogConfiguration ToEncoderAnalogConfiguration(uint value) => new EncoderAnalogConfiguration(value);

    /// <summary>
    /// Converts an instance of <see cref="EncoderAnalogConfiguration"/> to a 32-Bit value.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns> The converted value.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static uint ToUint32(EncoderAnalogConfiguration value) => value.rawValue;

    #endregion Converters

    #region Object functions

    /// <summary>
    /// Determines whether the specified instance of <see cref="EncoderAnalogConfiguration"/> is equal
    /// to another instance.
    /// </summary>
    /// <param name="other">The instance to compare with this instance.</param>
    /// <returns>
    /// true if other and this instance represents the same value; otherwise, false.
    /// </returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public bool Equals(EncoderAnalogConfiguration other) => rawValue == other.rawValue;

    /// <summary>
    /// Determines whether the specified instance of <see cref="EncoderAnalogConfiguration"/> or a <see cref="object"/> is equal
    /// to another instance.
    /// </summary>
    /// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
    /// <returns>
    /// true if this instance and obj are equal; otherwise, false.
    /// </returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public override bool Equals(object obj) => obj is EncoderAnalogConfiguration && Equals((EncoderAnalogConfiguration)obj);

    /// <summary>
    /// Gets a hash code of the instance.
    /// </summary>
    /// <returns>A hash code for the current instance.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public override int GetHashCode() => unchecked((int)rawValue);

    #endregion Object functions
  } // EncoderAnalogConfiguration

  /// <summary>
  /// Represents the encoder device.
  /// <para> <c>Supported devices:</c></para>
  /// <para> 0x0000</para>
  /// <para> 0x00C0</para>
  /// <para> 0x0204</para>
  /// <para> 0x0250</para>
  /// <para> 0x0271</para>
  /// <para> 0x0272</para>
  /// <para> 0x0293</para>
  /// <para> 0x0295</para>
  /// <para> 0x0299</para>
  /// <para> 0x0307</para>
  /// <para> 0x0308</para>
  /// <para> 0x030D</para>
  /// <para> 0x030F</para>
  /// <para> 0x0410</para>
  /// <para> 0x0430</para>
  /// <para> 0x043F</para>
  /// <para> 0x0460</para>
  /// </summary>
  public sealed class EncoderDevice : PeripheryDevice {
    #region Constants

    /// <summary>
    /// The <see cref="PeripheryDeviceIdentification"/> of the encoder.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Encoder;

    /// <summary>
    /// The name of <see cref="EncoderDevice"/>.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public const string DESCRIPTION = "General encoder registers";

    #endregion Constants

    /// <summary>
    /// Gets the encoder architecture of this device, <see langword="null"/> when that device is not present.
    /// </summary>
    public EncoderArchitecture Architecture { get; }

    /// <summary>
    /// Sets the module to position control mode using the analog or digital input signals.
    /// </summary>
    /// <param name="positionShift">When the ControllerPosition value register is saved in the
    /// motor control, the value is divided by 2^this and the encoder position value is subtracted
    /// to compensate the mechanical movement of the axis.</param>
    public void SetToPositionControlModeUsingEndat(ushort positionShift) { }

    /// <summary>
    /// Sets the module to position control mode using the internal encoder.
    /// </summary>
    public void SetToPositionControlModeUsingInternalEncoder() { }

    #region Registers

    /// <summary>
    /// Gets the power.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryBool Power { get; }

    /// <summary>
    /// Gets the read-only registers mapped to the hardware and the selectable data out.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderDataSelection DataSelector { get; }

    /// <summary>
    /// Gets the encoder source Full.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderSourceFull EncoderSource { get; }

    /// <summary>
    /// Gets the analog configuration.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderAnalogConfiguration AnalogConfiguration { get; }

    /// <summary>
    /// Gets the serial configuration.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderGeneralConfiguration GeneralConfiguration { get; }

    /// <summary>
    /// Gets the serial encoder interface hardware source.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryEncoderSerialHardwareSource SerialEncoderSource { get; }

    /// <summary>
    /// Gets the external encoder I/O interface.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public PeripheryExternalEncoderIO ExternalEncoderIO { get; }

    /// <summary>
    /// Gets the encoder analog signal.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogSignalA { get; }

    /// <summary>
    /// Gets the encoder analog signal.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogSignalB { get; }

    /// <summary>
    /// Gets the analog signal offset.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogOffset { get; }

    /// <summary>
    /// Gets the corrected encoder analog signal.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogSignalACorrected { get; }

    /// <summary>
    /// Gets the corrected encoder analog signal.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle EncoderAnalogSignalBCorrected { get; }

    /// <summary>
    /// Gets the auto ellipse correction.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionC1 { get; }

    /// <summary>
    /// Gets the auto ellipse correction.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionC2 { get; }

    /// <summary>
    /// Gets the auto ellipse correction.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionA11 { get; }

    /// <summary>
    /// Gets the auto ellipse correction.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionA12 { get; }

    /// <summary>
    /// Gets the auto ellipse correction.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionA21 { get; }

    /// <summary>
    /// Gets the auto ellipse correction.
    /// </summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public IPeripheryReadonlySingle AutoEllipseCorrectionA22 { get; }

    #endregion Registers
  } // EncoderDevice
} // Melbenex.Tam.Periphery
