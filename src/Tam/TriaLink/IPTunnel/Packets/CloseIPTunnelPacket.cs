using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets
{
    /// <summary>
    /// CLOSE
    /// </summary>
    /// <remarks>
    /// Close the IP tunnel connection. Data or KeepAlive transfer via the IP tunnel is no longer possible.
    /// </remarks>
    internal sealed partial class CloseIPTunnelPacket : IPTunnelPacket
    {
        /// <summary>
        /// Parse data that will then be processed by <see cref="Process"/>.
        /// </summary>
        internal CloseIPTunnelPacket(TamValue32[] data)
            : base(data)
        {
        }

        /// <summary>
        /// Create a new CLOSE request.
        /// </summary>
        internal CloseIPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, byte connection)
             : base(source, destination, IPTunnelDirective.Command, Command.Close, connection, IPTunnelError.None, 0, 0)
        {
        }

        /// <summary>
        /// The response reuses this request's addressing and connection, with the given source and
        /// error.
        /// </summary>
        private CloseIPTunnelPacket(CloseIPTunnelPacket request, TriaLinkEndPoint source, IPTunnelError error)
            : base(request, source, error: error)
        {
        }

        internal CloseIPTunnelPacket CreateResponse(TriaLinkEndPoint source, IPTunnelError error)
        {
            return new CloseIPTunnelPacket(this, source, error);
        }

        /// <summary>
        /// Lets <paramref name="protocol"/> process this packet.
        /// </summary>
        /// <param name="protocol">
        /// The IP tunneling service that handles this packet.
        /// </param>
        public override void Process(IPTunneling protocol)
        {
            // Double dispatch: selects the CLOSE overload of IPTunneling.Process.
            protocol.Process(this);
        }
    }
}
