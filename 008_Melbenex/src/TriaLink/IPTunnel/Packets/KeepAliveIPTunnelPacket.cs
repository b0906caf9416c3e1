/*
 * Handles a tunnel keep-alive packet. It replies unless the packet is an error-free response, then
 * refreshes the matching UDP and TCP tunnels; if both are found, both are refreshed.
 */
namespace Melbenex.TriaLink.IPTunnel.Packets {
    using System;
    using Melbenex.TriaLink.Packets;

    /// <summary>
    /// Keeps a tunnel alive.
    /// </summary>
    sealed partial class KeepAliveIPTunnelPacket : IPTunnelPacket {
        internal KeepAliveIPTunnelPacket CreateResponse(TriaLinkEndPoint source, IPTunnelError error)
            => new KeepAliveIPTunnelPacket(this, source, error: error);

        public override void Process(IPTunneling protocol) {
            if (protocol == null) throw new ArgumentNullException(nameof(protocol));

            var owner = this.GetOwner(protocol);
            var error = this.GetRequestError(owner, out var udpTunnel, out var tcpTunnel);

            owner.SendPacket(error == IPTunnelError.None && IsResponse ? null : CreateResponse(owner.EndPoint, error: error), Source);

            // The two checks are independent, so a packet matching both a UDP and a TCP tunnel
            // refreshes both.
            if (udpTunnel != null) udpTunnel.Assert();
            if (tcpTunnel != null) tcpTunnel.Assert();

        }
    }
}
