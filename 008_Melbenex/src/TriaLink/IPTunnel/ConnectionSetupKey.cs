/*
 * Value key for a pending connection setup that combines the client endpoint, a server address
 * byte and a server port; two keys are equal only when all three match, and the endpoints are
 * compared through their own Equals.
 */
using System.Net;
using Melbenex.TriaLink.IPTunnel.Packets;

namespace Melbenex.TriaLink.IPTunnel
{
    /// <summary>
    /// Identifies a connection.
    /// </summary>
    internal struct ConnectionSetupKey
    {
        readonly IPEndPoint _client;
        readonly byte _serverAddress;
        readonly int _serverPort;

        public ConnectionSetupKey(IPEndPoint client, byte serverAddress, int serverPort)
        {
            _client = client;
            _serverAddress = serverAddress;
            _serverPort = serverPort;
        }

        public override bool Equals(object? obj)
        {
            return obj is ConnectionSetupKey other
                && Equals(other._client, _client)
                && other._serverAddress == _serverAddress
                && other._serverPort == _serverPort;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null client hashes as 0, which matches Equals, where two null clients count as
                // equal; unchecked lets the multiply-by-31 steps wrap around.
                int hash = _client?.GetHashCode() ?? 0;
                hash = hash * 31 + _serverAddress;
                hash = hash * 31 + _serverPort;
                return hash;
            }
        }
    }
}
