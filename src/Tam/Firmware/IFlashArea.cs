#nullable disable
#pragma warning disable CA1716 // Identifiers should not match keywords

namespace Melbenex.Firmware;

using System;

/// <summary>
/// A flash area which contains firmware and can be loaded by a set of firmware downloaders.
/// </summary>
public interface IFlashArea {
  /// <summary>
  /// Gets the address of the area.
  /// </summary>
  Uri Address { get; }

  /// <summary>
  /// Gets the <see cref="Melbenex.Firmware.FirmwareInfo"/> of this area.
  /// </summary>
  FirmwareInfo FirmwareInfo { get; }

  /// <summary>
  /// Gets an instance of a <see cref="Melbenex.Firmware.FirmwareDownloader"/> for this flash area.
  /// </summary>
  FirmwareDownloader FirmwareDownloader { get; }

  /// <summary>
  /// Gets a name describing the content of the flash area.
  /// </summary>
  string FlashName { get; }

  /// <summary>
  /// Gets the firmware major revision.
  /// </summary>
  ushort MajorRevision { get; }

  /// <summary>
  /// Gets a description on the unit and area on the unit where the flash area is located.
  /// </summary>
  string Position { get; }

  /// <summary>
  /// Checks whether the flash area is available (e.g.: the controller is online) and communication works correctly.
  /// </summary>
  /// <returns>True on success.</returns>
  bool Ping();
}
