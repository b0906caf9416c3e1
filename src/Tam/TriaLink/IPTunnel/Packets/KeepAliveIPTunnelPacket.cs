using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets
{
    /// <summary>
    /// KEEPALIVE
    /// </summary>
    internal sealed partial class KeepAliveIPTunnelPacket : IPTunnelPacket
    {
        /// <summary>
        /// Parse data that will then be processed by <see cref="Process"/>.
        /// </summary>
        internal KeepAliveIPTunnelPacket(TamValue32[] data)
            : base(data)
        {
        }

        /// <summary>
        /// Create a new KEEPALIVE request.
        /// </summary>
        internal KeepAliveIPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, byte connection)
             : base(source, destination, IPTunnelDirective.Command, Command.KeepAlive, connection, IPTunnelError.None, 0, 0)
        {
        }

        /// <summary>
        /// The response reuses this request's addressing and connection, with the given source and
        /// error.
        /// </summary>
        private KeepAliveIPTunnelPacket(KeepAliveIPTunnelPacket request, TriaLinkEndPoint source, IPTunnelError error)
            : base(request, source, error: error)
        {
        }

        internal KeepAliveIPTunnelPacket CreateResponse(TriaLinkEndPoint source, IPTunnelError error)
        {
            return new KeepAliveIPTunnelPacket(this, source, error);
        }

        /// <summary>
        /// Lets <paramref name="protocol"/> process this packet.
        /// </summary>
        /// <param name="protocol">
        /// The IP tunneling service that handles this packet.
        /// </param>
        public override void Process(IPTunneling protocol)
        {
            // Double dispatch: selects the KEEPALIVE overload of IPTunneling.Process.
            protocol.Process(this);
        }
    }
}
