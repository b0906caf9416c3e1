using System;
using System.CodeDom.Compiler;
namespace Melbenex.Tam.Periphery
{
	/// <summary>
  /// Encoder source which is used for position measurement. Only valid for the DigitalAnalogSplit encoder architecture.
  /// </summary>
  /// <remarks>
  /// See <see cref="PeripheryEncoderAnalogConfiguration"/>.
  /// </remarks>
  public struct EncoderAnalogConfiguration {
	  private const uint POSITION_SHIFT_MASK = 0xf8u;
    private const ushort POSITION_SHIFT_OFFSET = 3;

    /// <summary>
    /// The maximal value for the <see cref="PositionShift"/>.
    /// </summary>
    public const float POSITION_SHIFT_MAX = 31f;

    /// <summary>The raw unsigned long value of the bit field.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    private uint rawValue;

    /// <summary>
    /// Initializes a new instance of <see cref="EncoderAnalogConfiguration"/>.
    /// </summary>
    /// <param name="rawValue">The raw bit field integer.</param>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    internal EncoderAnalogConfiguration(uint rawValue) {
      this.rawValue = rawValue;
    }

    /// <summary>
    /// Initializes a new instance of <see cref="EncoderAnalogConfiguration"/>.
    /// </summary>
    /// <param name="source">Encoder source which is used for position measurement. Only valid for the DigitalAnalogSplit encoder architecture.</param>
    /// <param name="positionShift">The encoder position shift, between 0 and <see cref="POSITION_SHIFT_MAX"/>, inclusive.</param>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public EncoderAnalogConfiguration(EncoderSource source, ushort positionShift) {
      if ((uint)source > 3) throw new ArgumentOutOfRangeException("source", source, "Periphery: Value does not fit.");
      if ((uint)(positionShift << POSITION_SHIFT_OFFSET) > POSITION_SHIFT_MASK) throw new ArgumentOutOfRangeException("positionShift", positionShift, "Periphery: Value does not fit.");
      rawValue = (uint)source + ((uint)positionShift << POSITION_SHIFT_OFFSET);
    }
    /// <summary>Encoder source which is used for position measurement. Only valid for the DigitalAnalogSplit encoder architecture.<br />Corresponds to 2 bits in a 32-bit word (read-write access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public EncoderSource Source {
      get {
        return (EncoderSource)(rawValue & 3);
      }
      set {
        if ((uint)value > 3) throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
        rawValue = (uint)((rawValue & 18446744073709551612L) + (uint)value);
      }
    }
    /// <summary>The encoder position shift, between 0 and <see cref="POSITION_SHIFT_MAX"/>, inclusive.<br />Corresponds to 5 bits in a 32-bit word (read-write access).</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public ushort PositionShift {
      get {
        return (ushort)((rawValue & POSITION_SHIFT_MASK) >> POSITION_SHIFT_OFFSET);
      }
      set {
        if ((uint)(value << POSITION_SHIFT_OFFSET) > POSITION_SHIFT_MASK) throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
        rawValue = (uint)((rawValue & 4294967047L) + (uint)(value << POSITION_SHIFT_OFFSET));
      }
    }


    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static bool operator ==(EncoderAnalogConfiguration v1, EncoderAnalogConfiguration v2) { return v1.Equals(v2); }

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static bool operator !=(EncoderAnalogConfiguration v1, EncoderAnalogConfiguration v2) { return !v1.Equals(v2); }

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static implicit operator EncoderAnalogConfiguration(uint value) { return new EncoderAnalogConfiguration(value); }

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static implicit operator uint(EncoderAnalogConfiguration value) { return value.rawValue; }

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static EncoderAnalogConfiguration ToEncoderAnalogConfiguration(uint value) { return new EncoderAnalogConfiguration(value); }

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public static uint ToUint32(EncoderAnalogConfiguration value) { return value.rawValue; }

    /// <summary>
    /// Indicates whether the current object is equal to another
    /// object of the same type.
    /// </summary>
    /// <param name="other">
    /// An object to compare with this object.
    /// </param>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public bool Equals(EncoderAnalogConfiguration other) {
      return rawValue == other.rawValue;
    }

    /// <summary>
    /// Returns a value that indicates whether this instance is equal to the 
    /// specified object.
    /// </summary>
    /// <param name="obj">Another object to compare to.</param>
    /// <returns>
    /// true if obj has the same value as this instance; otherwise, false.
    /// </returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public override bool Equals(object obj) {
      if (!(obj is EncoderAnalogConfiguration)) return false;
      return rawValue == ((EncoderAnalogConfiguration)obj).rawValue;
    }

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>A 32-bit signed integer hash code.</returns>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public override int GetHashCode() {
      return this.rawValue.GetHashCode();
    }
  }
}
