using Melbenex.Firmware;

namespace Melbenex.Tam.Firmware;

/// <summary>
/// An updatable product.
/// </summary>
/// <remarks>
/// <para>This interface is part of the TAM API level 7.1.</para>
/// </remarks>
public interface IProduct {
  /// <summary>
  /// The product information of the updatable.
  /// </summary>
  new ProductInfo ProductInfo { get; }

  /// <summary>
  /// The serial number of the updatable.
  /// </summary>
  string SerialNumber { get; }

  /// <summary>
  /// A downloader with an already bound product setting.
  /// Meaning that no custom initialization is needed.
  /// </summary>
  FirmwareDownloader PackageDownloader { get; }
}
