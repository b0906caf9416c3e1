namespace Melbenex.Firmware;

/// <summary>
/// State of a <see cref="FirmwareDownloader"/>.
/// </summary>
/// <remarks>This is an implementation detail, not to be used
/// directly.</remarks>
enum FirmwareDownloaderState {
  /// <summary>
  /// <see cref="FirmwareDownloader"/> is starting up.
  /// </summary>
  Start,
  /// <summary>
  /// <see cref="FirmwareDownloader"/> is set up and can be used
  /// by derived classes.
  /// </summary>
  Prepared,
  /// <summary>
  /// <see cref="FirmwareDownloader"/> is busy.
  /// </summary>
  Busy
}
