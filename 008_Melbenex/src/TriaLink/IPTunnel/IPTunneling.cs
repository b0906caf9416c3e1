/*
 * Shared settings for the tunnel: the log id, the verbose and trace flags, a fixed endpoint type
 * and a static switch for mass enqueueing. PingAllAsync is PingAsync aimed at every station
 * through TriaLinkEndPoint.All.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel {
	public sealed partial class IPTunneling : IDisposable {
		public event EventHandler<IPTunnelConnectionEventArgs> Connect;
		internal const string LogId = "EoT";
		internal static readonly bool Verbose = true;
		internal static readonly bool Trace = true;

		internal const TriaLinkEndpointType EndPoint = TriaLinkEndpointType.One;

		internal TriaLinkEndPoint Source { get; }

		internal Task<IEnumerable<IPTunnelEndPoint>> PingAllAsync(IPAddress subnet)
			=> PingAsync(TriaLinkEndPoint.All, subnet);

		internal static bool DisableMassEnqueue { get; set; } = false;
	}
}
