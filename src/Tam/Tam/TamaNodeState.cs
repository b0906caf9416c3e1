using Melbenex.TriaLink;

namespace Melbenex.Tam;

/// <summary>
/// Defines the states a <see cref="TamaFile"/> can be in.<br/>
/// <br/>
/// If a file has been edited it is in <see cref="Unverified"/> state, i.e., it needs to be re-downloaded.<br/>
/// <br/>
/// During a TAMA download (<see cref="TamNodeCommands.RebuildAll"/>), the files change their state in
/// the following way:
/// <list type="number">
/// <item>(Files have initially the state <see cref="Unverified"/>.)</item>
/// <item>Updating starts.</item>
/// <item>Re-download only if the target node image is of the right type.</item>
/// <item>All files that are still in the <see cref="Unverified"/> state are downloaded and switch the state to
/// <see cref="Downloading"/>.</item>
/// <item>After all downloads finished and no errors occurred the download
/// switches to the <see cref="Verified"/> state for all the  relevant files ((a) is a precondition).
/// </item>
/// <item>The remaining files that are neither in the <c>Downloading</c> nor in the <c>Verified</c> state are switched back to the
/// <c>Unverified</c> state.</item>
/// <item>The storage commands for the individual files are restored with their original commands.</item>
/// <item>M and B2 files switch from <see cref="Verified"/> to <see cref="Unverified"/> and to <see cref="Verified"/> again, if
/// their values the same. This allows for a later re-download based on the content rather than the file's presence.</item>
/// </list>
/// </summary>
///
/// <seealso cref="TamNodeCommands.RebuildAll"/>
internal enum TamaNodeState {
  /// <summary>No download has happened yet; the state machine starts here.</summary>
  Initial,

  /// <summary>All files are in <c>Unverified</c> state by default.</summary>
  Unverified,

  /// <summary>During download, the files switch to <c>Downloading</c> state.</summary>
  Downloading,

  /// <summary>After download, the files switch to <c>Verified</c> state.</summary>
  Verified
}
