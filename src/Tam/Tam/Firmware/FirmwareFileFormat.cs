namespace Melbenex.Tam.Firmware;

/// <summary>
/// Specifies the code format of the firmware.
/// </summary>
///
/// <seealso cref="FirmwareDownloader.Open(string, FirmwareFileFormat)"/>
public enum FirmwareFileFormat {
  /// <summary>The file contains only executable code and no meta data.</summary>
  Binary,
  /// <summary>The file contains a signed XML tree of nodes, including the executable code.</summary>
  SignedXml,
  /// <summary>The code is contained in a package.</summary>
  Package
}
