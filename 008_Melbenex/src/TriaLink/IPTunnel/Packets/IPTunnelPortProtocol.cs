using System;

namespace Melbenex.TriaLink.IPTunnel.Packets {

    /// <summary>
    /// Holds a tupel of a protocol and port.
    /// </summary> 
    internal struct IPTunnelPortProtocol {
        private readonly IPTunnelProtocol _protocol;
        private readonly int _port;

        /// <summary>
        /// Creates a protocol-port tuple.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <param name="port">The port.</param> <exception cref="ArgumentOutOfRangeException"><paramref name="port"/> is less than zero or greater than 65535.</exception>
        public IPTunnelPortProtocol(IPTunnelProtocol protocol, int port) {
            // The unsigned cast makes negative ports fail the same range check as ports above
            // 65535.
            if (unchecked((uint)port) > 0xffff) throw new ArgumentOutOfRangeException(nameof(port));
            _protocol = protocol;
            _port = port;
        }

        /// <summary>
        /// Gets the protocol.
        /// </summary>
        /// <value>The protocol.</value>
        public IPTunnelProtocol Protocol => _protocol;

        /// <summary>
        /// Gets the port.
        /// </summary>
        /// <value>The port.</value>
        public int Port => _port;

        public override bool Equals(object obj)
            => obj is IPTunnelPortProtocol ? this == (IPTunnelPortProtocol)obj : false;

        /// <summary>
        /// Shifts the port by eight bits per protocol value; ports that differ only in high bits
        /// can collide, which is allowed for a hash.
        /// </summary>
        public override int GetHashCode()
            => unchecked((int)((uint)_port << (8 * (int)_protocol)));

        public static bool operator ==(IPTunnelPortProtocol left, IPTunnelPortProtocol right)
            => left._port == right._port && left._protocol == right._protocol;

        public static bool operator !=(IPTunnelPortProtocol left, IPTunnelPortProtocol right)
            => left._port != right._port || left._protocol != right._protocol;

        public override string ToString()
            => _protocol + ":" + unchecked((ushort)_port);
    }
}
