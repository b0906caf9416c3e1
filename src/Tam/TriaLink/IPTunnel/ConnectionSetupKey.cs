/*
 * Defines two value-type keys that compare field by field. ConnectionKey identifies a connection
 * by server address and connection byte. ConnectionSetupKey identifies a setup by client endpoint,
 * server address and server port, and Create builds one from a connect packet. Each type overrides
 * Equals and GetHashCode together, so keys that are equal also hash alike.
 */
using System.Collections.Generic;
using System.Net;
#pragma warning disable CA1812 // Class is never instantiated
namespace Melbenex.TriaLink.IPTunnel {
    internal struct ConnectionKey {
        private readonly byte _serverAddress;

        public ConnectionKey(byte serverAddress, byte connection) {
            _serverAddress = serverAddress;
            Connection = connection;
        }

        public byte Connection { get; }

        public override bool Equals(object? obj) {
            if (!(obj is ConnectionKey)) {
                return false;
            }

            var key = (ConnectionKey)obj;
            return _serverAddress == key._serverAddress &&
                   Connection == key.Connection;
        }

        /// <summary>
        /// The two bytes land in separate bits, so distinct pairs never share a hash; for example,
        /// server 5 and connection 2 give 5 + (2 &lt;&lt; 8) = 517.
        /// </summary>
        public override int GetHashCode() => _serverAddress + (Connection << 8);
    }

    internal struct ConnectionSetupKey {
        private readonly IPEndPoint _client;
        private readonly byte _serverAddress;
        private readonly int _serverPort;

        public ConnectionSetupKey(IPEndPoint client, byte serverAddress, int serverPort) {
            _client = client;
            _serverAddress = serverAddress;
            _serverPort = serverPort;
        }

        /// <summary>
        /// The packet's Source field becomes the server address, and the port comes from its
        /// ServerPortProtocol.
        /// </summary>
        internal static ConnectionSetupKey Create(Melbenex.TriaLink.IPTunnel.Packets.ConnectIPTunnelPacket response)
                => new(response.Client, response.Source, response.ServerPortProtocol.Port);

        public override bool Equals(object? obj) {
            if (!(obj is ConnectionSetupKey)) {
                return false;
            }

            var key = (ConnectionSetupKey)obj;
            // The default comparer treats two null endpoints as equal, so keys with no client can
            // still match.
            return EqualityComparer<IPEndPoint>.Default.Equals(_client, key._client)
                   && _serverAddress == key._serverAddress
                && _serverPort == key._serverPort;
        }

        public override int GetHashCode() {
            var hashCode = -724133146;
            // Each field is folded in by multiply-and-add, so swapping field values changes the
            // hash.
            hashCode = (hashCode * -1521134295) + EqualityComparer<IPEndPoint>.Default.GetHashCode(_client);
            hashCode = (hashCode * -1521134295) + _serverAddress.GetHashCode();
            hashCode = (hashCode * -1521134295) + _serverPort.GetHashCode();
            return hashCode;
        }
    }
}
