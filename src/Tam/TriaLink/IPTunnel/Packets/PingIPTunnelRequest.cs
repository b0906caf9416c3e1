using System.Net;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets {
	/// <summary>
	/// Message to broadcast in to a sub net, requesting all <see cref="PingIPTunnelResponse"/>s to the same sub net.
	/// </summary>
	internal sealed class PingIPTunnelRequest : IPTunnelPacket {

		internal PingIPTunnelRequest(TamValue32[] data)
			: base(data) {
		}

		/// <summary>
		/// Sent as a request, so the base marks it as expecting a response. Word 2 holds the subnet
		/// that responders compare against their own.
		/// </summary>
		internal PingIPTunnelRequest(TriaLinkEndPoint source, TriaLinkEndPoint destination, IPAddress subnet)
			: base(source, destination, CreateDirective(true)) {

			// Encoded with EncodeAddress, so Subnet reads back the same IPv4 address.
			this[2] = EncodeAddress(subnet);
		}

		public IPAddress Subnet => DecodeAddress(this[2]);

		/// <summary>
		/// Creates a response to this request with given informations.
		/// </summary>
		/// <param name="sourceEndPoint">The <see cref="TriaLinkEndPoint"/> from which the response originates.</param>
		/// <param name="maxFragmentSize">Indicates to the client what the maximal chunk size of a message is in bytes.</param>
		/// <param name="availablePorts">All ports at the same subnet as client which are currently open.</param>
		/// <returns> A response <see cref="PingIPTunnelResponse"/> </returns>
		public PingIPTunnelResponse CreateResponse(TriaLinkEndPoint sourceEndPoint, byte maxFragmentSize, params IPTunnelPortProtocol[] availablePorts)
			=> new PingIPTunnelResponse(this, sourceEndPoint, maxFragmentSize, availablePorts);

		public override void Process(IPTunneling protocol) {
			protocol.Process(this);
		}
	}
}
