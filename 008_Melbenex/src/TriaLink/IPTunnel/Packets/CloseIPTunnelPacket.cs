/*
 * Handles a tunnel close packet. It replies unless the packet is an error-free response, then
 * closes the matching TCP tunnel, otherwise the UDP tunnel. An error-free response with no
 * matching tunnel is reported to the protocol as a close confirmation.
 */
namespace Melbenex.TriaLink.IPTunnel.Packets {
    using System;
    using Melbenex.TriaLink.Packets;

    /// <summary>
    /// Closes a tunnel.
    /// </summary>
    sealed partial class CloseIPTunnelPacket : IPTunnelPacket {
        internal CloseIPTunnelPacket CreateResponse(TriaLinkEndPoint source, IPTunnelError error)
            => new CloseIPTunnelPacket(this, source, error: error);

        public override void Process(IPTunneling protocol) {
            if (protocol == null) throw new ArgumentNullException(nameof(protocol));

            var owner = this.GetOwner(protocol);
            var error = this.GetRequestError(owner, out var udpTunnel, out var tcpTunnel);
            // Passing null instead of a packet is the no-reply case; every request and every
            // packet carrying an error gets a response echoing the error.
            owner.SendPacket(error == IPTunnelError.None && IsResponse ? null : CreateResponse(owner.EndPoint, error), Source);
            if (tcpTunnel != null) {
                tcpTunnel.Close(error);
            } else if (udpTunnel != null) {
                owner.CloseUdpTunnel(error);
            } else if (error == IPTunnelError.None && IsResponse) { // unsolicited response
                protocol.IPTunnelCloseConfirmation(Source);
            }

        }
    }
}
