using System.ComponentModel;

namespace Melbenex.Tam;
/// <summary>
/// Enumerates how a serial data link is realized in different kind of systems.
/// </summary>
/// <seealso cref="TamSerialAdapter.Realization"/>
[EditorBrowsable(EditorBrowsableState.Advanced)]
public enum DataLinkRealization {
  /// <summary>TriaLink data link over RS-422.</summary>
  TriaLink,

  /// <summary>TD-Bus data link over RS-422.</summary>
  TdBus,

  /// <summary>Data logger signal transactions with no actual messages.</summary>
  Simulation,

  /// <summary>Same as <see cref="TriaLink"/>: the ring of the Tria-Link.</summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  TriaLinkRing = TriaLink,

  /// <summary>Same as <see cref="TriaLink"/>: the data link built into the devices.</summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  BuiltIn = TriaLink,
}
