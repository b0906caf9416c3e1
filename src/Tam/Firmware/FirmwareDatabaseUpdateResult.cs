#nullable disable
#pragma warning disable CA1028

namespace Melbenex.Firmware;

using System;
using System.ComponentModel;

/// <summary>
/// See <see cref="FirmwareDatabaseUpdate"/>.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
[Obsolete("The database is no longer supported to be updated in the workspace.", true)]
public enum FirmwareDatabaseUpdateResult {
  /// <summary>
  /// At least on database has been updated.
  /// </summary>
  UpdatesOccurred,
  /// <summary>
  /// No matching database was found.
  /// </summary>
  NothingFound,
  /// <summary>
  /// All target databases are up to date.
  /// </summary>
  UpToDate,
  /// <summary>
  /// No deterministic result could be assigned.
  /// </summary>
  Indeterminate,
}
