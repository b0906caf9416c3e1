/*
 * Describes one reachable tunnel endpoint: the host, its port and protocol, and the server
 * address. TryCreateAsync pings a single station on the given subnet and returns the first
 * endpoint whose protocol matches. When none matches, FirstOrDefault gives null.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Melbenex.TriaLink.IPTunnel.Packets;

namespace Melbenex.TriaLink.IPTunnel {
	sealed class IPTunnelEndPoint {
		internal static async Task<IPTunnelEndPoint> TryCreateAsync(IPTunneling ipTunneling, byte stationAddress, IPAddress address,
			IPAddress subnet, IPTunnelProtocol protocol) {
			var endPoints = await ipTunneling.PingAsync(stationAddress, subnet).ConfigureAwait(continueOnCapturedContext: false);

			return endPoints.FirstOrDefault(ep => ep.PortProtocol.Protocol == protocol);
		}
		internal IPTunnelPortProtocol PortProtocol {
			get;
		}

		public System.Net.Sockets.ProtocolType Protocol => this.PortProtocol.ProtocolType;

		public int Port => this.PortProtocol.Port;

		internal IPTunnelHost Host {
			get;
			private set;
		}

		internal IPEndPoint Server {
			get;
		}

		public override string ToString() => $"{this.Host.Address} -- {this.Protocol}:{this.Port} --> {this.Server}";
	}
}
