namespace Melbenex.Tam.Periphery.Configuration {
  using System;
  using System.CodeDom.Compiler;
  using System.Globalization;
  using System.Xml.Serialization;
  using Melbenex.Tam.Context;

  /// <summary>
  ///   Represents an UInt FPGA register with its address and an initialization value.
  /// </summary>
  public sealed class PeripheryUIntConfiguration : PeripheryConfiguration {
    /// <summary>
    /// Stored as hex text under "Value"; the setter accepts upper or lower case digits.
    /// </summary>
    [XmlAttribute("Value")]
    public string SerializedValue {
      get {
        return @Value.ToString("x8", CultureInfo.InvariantCulture);
      }
      set {
        // Starts from zero so an empty string yields 0.
        Value = new System.UInt32();
        foreach (char digit in value.ToUpperInvariant()) {
          System.UInt32 digitValue;
          if (((digit >= 0x30) && (digit <= 0x39))) {
            digitValue = ((uint)((digit - 0x30)));
          } else if (((digit >= 0x41) && (digit <= 0x46))) {
            digitValue = ((uint)(((digit + 0xA) - 0x41)));
          } else {
            // Any non-hex character, including a "0x" prefix or spaces, aborts parsing.
            throw new ArgumentNullException();
          }
          // Shifts one hex digit left; digits beyond eight drop the highest ones, so "123456789"
          // becomes 0x23456789.
          Value = ((uint)(((uint)((Value * 0x10))) & (((uint)(0xFFFFFFFF)) << 0)));
          Value = ((uint)((((uint)(Value)) | ((uint)((((uint)(((uint)(digitValue)) << 0)) & (((uint)(0xFFFFFFFF)) << 0)))))));
        }
      }
    }

    [XmlIgnore]
    public uint Value { get; set; }

    protected override void ApplyTo(PeripheryCache pair) {
      var target = (PeripheryUInt)(pair.Cache);
      target.WriteValue(@Value);
    }
  }

  /// <summary>
  ///   Represents an Int FPGA register with its address and an initialization value.
  /// </summary>
  public sealed class PeripheryIntConfiguration : PeripheryConfiguration<int> {
    protected override void ApplyTo(PeripheryCache pair) {
      var target = (PeripheryInt)(pair.Cache);
      target.WriteValue(@Value);
    }
  }

  /// <summary>
  ///   Represents an Float FPGA register with its address and an initialization value.
  /// </summary>
  public sealed class PeripheryFloatConfiguration : PeripheryConfiguration<float> {
    protected override void ApplyTo(PeripheryCache pair) {
      var target = (PeripheryFloat)(pair.Cache);
      target.WriteValue(@Value);
    }
  }
}
