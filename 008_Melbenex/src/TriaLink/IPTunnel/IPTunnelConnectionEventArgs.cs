/*
 * Event data naming the server endpoint of a tunnel connection.
 */
using System;
using System.Net;

namespace Melbenex.TriaLink.IPTunnel {
	public sealed class IPTunnelConnectionEventArgs : EventArgs {
		public IPEndPoint Server {
			get;
		}
	}
}
