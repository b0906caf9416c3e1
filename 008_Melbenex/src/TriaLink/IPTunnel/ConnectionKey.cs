/*
 * Value key for a server address and connection byte pair, equal only when both bytes match.
 */
namespace Melbenex.TriaLink.IPTunnel
{
    /// <summary>
    /// Identifies a connection.
    /// </summary>
    internal struct ConnectionKey
    {
        readonly byte _serverAddress;
        readonly byte _connection;

        public ConnectionKey(byte serverAddress, byte connection)
        {
            _serverAddress = serverAddress;
            _connection = connection;
        }

        /// <summary>
        /// IP identifies a connection.
        /// </summary>
        public byte Connection => _connection;

        public override bool Equals(object? obj)
        {
            return obj is ConnectionKey other
                && other._serverAddress == _serverAddress
                && other._connection == _connection;
        }

        public override int GetHashCode()
        {
            // Address sits in bits 8 to 15 and connection in bits 0 to 7, so each pair hashes
            // uniquely: address 2, connection 5 gives 0x0205.
            return (_serverAddress << 8) | _connection;
        }
    }
}
