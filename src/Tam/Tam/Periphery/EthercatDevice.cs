using System.CodeDom.Compiler;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
  /// <summary>Access to Ethercat support registers.</summary>
  public sealed class EthercatDevice : PeripheryDevice {
    /// <summary>Identification number of this peripheral device.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Ethercat;

    /// <summary>Description of the peripheral device.</summary>
    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    public const string DESCRIPTION = "Ethercat support registers";

    [GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
    internal EthercatDevice(PeripheryLayout layout, int index) : base(layout, PeripheryDeviceIdentification.Ethercat, index, null, DESCRIPTION) { }
  }
}
