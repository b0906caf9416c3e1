using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery {
  /// <summary>Access to 'Encoder Source Full'.</summary>
  [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
  public class PeripheryReadonlyEncoderSourceFull : PeripheryUInt {
    internal PeripheryReadonlyEncoderSourceFull(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
      : base(device, name, description, "-", access, address, 32) { }

    /// <summary>Reads the 'Encoder Source Full'.</summary>
    public new EncoderSourceFull ReadValue() {
      return (EncoderSourceFull)base.ReadValue();
    }
  }

  /// <summary>Access to 'Encoder Source Full'.</summary>
  [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
  public class PeripheryEncoderSourceFull : PeripheryReadonlyEncoderSourceFull {
    internal PeripheryEncoderSourceFull(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
      : base(device, name, description, access, address) { }

    /// <summary>Writes the 'Encoder Source Full'.</summary>
    public void WriteValue(EncoderSourceFull value) {
      base.WriteValue((uint)value);
    }
  }
}
