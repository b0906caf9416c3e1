using Melbenex.Tam;
using System.CodeDom.Compiler;
namespace Melbenex.Tam.Periphery
{
	/// <summary>
  /// Periphery interface to manage a register of type <see cref="EncoderAnalogConfiguration" />. 
  /// Encoder source which is used for position measurement. 
  /// Only valid for the DigitalAnalogSplit encoder architecture.
  /// See <see cref="EncoderAnalogConfiguration" />.
  /// </summary>
  [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
  public class PeripheryReadonlyEncoderAnalogConfiguration : PeripheryUInt {
    /// <summary>Creates a new instance of <see cref="PeripheryReadonlyEncoderAnalogConfiguration"/> specifying name, description, access, and address.</summary>
    /// <param name="device">The device that contains this member.</param>
    /// <param name="name">The name of this member.</param>
    /// <param name="description">The description of this member.</param>
    /// <param name="access">The access (read/write) of this member.</param>
    /// <param name="address">The bitfield address of this member.</param>
    /// <exception cref="PeripheryException">The member does not fit into the device bitfield.</exception>
    internal PeripheryReadonlyEncoderAnalogConfiguration(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : base(device, name, description, "-", access, address, 32) { }

    /// <summary>Reads the current value.</summary>
    public new EncoderAnalogConfiguration ReadValue() {
      return (EncoderAnalogConfiguration)base.ReadValue();
    }
  }

  /// <summary>
  /// Periphery interface to manage a register of type <see cref="EncoderAnalogConfiguration" />. 
  /// Encoder source which is used for position measurement. 
  /// Only valid for the DigitalAnalogSplit encoder architecture.
  /// See <see cref="EncoderAnalogConfiguration" />.
  /// </summary>
  [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
  public class PeripheryEncoderAnalogConfiguration : PeripheryReadonlyEncoderAnalogConfiguration {
    /// <summary>Creates a new instance of <see cref="PeripheryEncoderAnalogConfiguration"/> specifying name, description, access, and address.</summary>
    /// <param name="device">The device that contains this member.</param>
    /// <param name="name">The name of this member.</param>
    /// <param name="description">The description of this member.</param>
    /// <param name="access">The access (read/write) of this member.</param>
    /// <param name="address">The bitfield address of this member.</param>
    /// <exception cref="PeripheryException">The member does not fit into the device bitfield.</exception>
    internal PeripheryEncoderAnalogConfiguration(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : base(device, name, description, access, address) { }

    /// <summary>Writes the specified value.</summary>
    /// <param name="value">The value to write.</param>
    public void WriteValue(EncoderAnalogConfiguration value) {
      base.WriteValue((uint)value);
    }
  }
}
