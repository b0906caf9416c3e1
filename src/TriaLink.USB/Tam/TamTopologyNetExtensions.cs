using System;
using System.Collections.Generic;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Net;

namespace Melbenex.Tam {

  /// <summary>
  /// Extensions for <see cref="TamTopology"/> related to TriaLink over Ethernet.
  /// </summary>
  public static class TamTopologyNetExtensions {

    /// <summary>
    /// Discovers the whole network if <paramref name="networkInterfaceNames"/> is empty.
    /// Discovers the network beginning at the <see cref="TamTopology.Localhost"/>
    /// with <paramref name="networkInterfaceNames"/>.
    /// </summary>
    public static IReadOnlyList<TamAdapter> ScanNetworkInterfaces(this TamTopology topology, params string[] networkInterfaceNames) {
      if (topology == null) {
        throw new ArgumentNullException(nameof(topology));
      } if (networkInterfaceNames == null) {
        throw new ArgumentNullException(nameof(networkInterfaceNames));
      }
      // Adapters are created here but owned by the connected system only once ConnectTo succeeds.
      ITriaLinkAdapter[] adapters;
      try {
        adapters = NetworkInterfaceAdapter.Create(networkInterfaceNames);
      } catch (TriaLinkAdapterException ex) {
        throw new TamException("Failed to scan NICs.", ex);
      }
      TamSystem master;
      try {
        master = topology.ConnectTo(TamTopology.Localhost, adapters);
      } catch (TamException) {
        foreach (var localAdapter in adapters) {
          localAdapter.Dispose();
        }
        throw;
      }
      // Identify runs only after a successful connect, and its exceptions leave the adapters with
      // the master.
      master.Identify();
      return master.Adapters;
    }
  }
}
