using Melbenex.Firmware;

namespace Melbenex.Tam.Firmware;

/// <summary>
/// Internal flash area whose ProductInfo shadows the one inherited from IFlashArea.
/// </summary>
interface ITamFlashArea : IFlashArea {
  /// <summary>
  /// Reflects the metadata of the device for which the flash area is built.
  /// </summary>
  /// <returns>Metadata describing the current flash layout.</returns>
  new ProductInfo ProductInfo { get; }
}
