/*
 * Forwards local TCP clients over a TriaLink IP tunnel. TryCreateAsync asks the station to listen
 * and gives a proxy only if a local endpoint is returned. StartListening accepts clients in a
 * loop, opens a tunnel connection for each one and starts Redirect in the background, which copies
 * client bytes into the tunnel until the client closes. Open connections are tracked in
 * _connections by client port, and each removes itself when its redirect ends. CloseAsync stops
 * the listener and aborts every connection, then returns _listeningTask for the caller to await.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.IPTunnel.Packets;

namespace Melbenex.TriaLink.IPTunnel {
    internal sealed partial class TcpProxy {

        private sealed class ProxyConnection {

            private ProxyConnection(TcpProxy tunnel, TcpClient client, IPTunnelConnection connection) {
                Debug.Assert(tunnel != null);
                Debug.Assert(client != null);
                Debug.Assert(connection != null);
                _tunnel = tunnel;
                _client = client;
                _connection = connection;
            }

            /// <summary>
            /// Opens the tunnel connection, using the client's remote port as the client side and
            /// the proxy's local port as the server side, then records the proxy connection under
            /// the tunnel connection's client port.
            /// </summary>
            internal static async Task<ProxyConnection> ConnectAsync(TcpProxy tunnel, TcpClient client) {
                Requires.NotNull(tunnel, nameof(tunnel));
                Requires.NotNull(client, nameof(client));
                var connection = await tunnel._station.ConnectIPTunnelAsync(
                    clientPortProtocol: new IPTunnelPortProtocol(IPTunnelProtocol.Tcp, ((IPEndPoint)client.Client.RemoteEndPoint).Port),
                    serverPortProtocol: new IPTunnelPortProtocol(IPTunnelProtocol.Tcp, tunnel.LocalEndPoint.Port)).ConfigureAwait(false);
                var proxyConnection = new ProxyConnection(tunnel, client, connection);
                tunnel._connections.TryAdd(connection.ClientPort, proxyConnection);
                return proxyConnection;
            }

            /// <summary>
            /// May run only once per connection; a second call throws InvalidOperationException,
            /// because _task is already set. Its completion source records success or the
            /// exception, which is also rethrown.
            /// </summary>
            internal async Task Redirect() {
                if (_task != null) throw new InvalidOperationException();
                var cs = new TaskCompletionSource<bool>();
                _task = cs.Task;
                try {
                    // Each read is capped at 96 bytes and at the protocol's maximum data length,
                    // so one read never exceeds what a single send accepts.
                    var buffer = new byte[96];

                    var stream = _client.GetStream();
                    // The first read is started before the loop; each iteration starts the next
                    // read once the send has completed.
                    var readTask = stream.ReadAsync(buffer, 0, Math.Min(_connection.Protocol.MaxDataLength, 96));
                    while (true) {
                        var length = await readTask.ConfigureAwait(false);
                        // A read of 0 bytes means the client closed its side, which ends the copy
                        // normally.
                        if (length == 0) break;
                        // The next read reuses the same buffer, so it starts only after SendAsync
                        // has completed with the old contents.
                        await _connection.SendAsync(buffer, 0, length).ConfigureAwait(false);
                        readTask = stream.ReadAsync(buffer, 0, Math.Min(_connection.Protocol.MaxDataLength, 96));
                    }
                    cs.SetResult(true);
                } catch (Exception exception) {
                    cs.SetException(exception);
                    throw;
                } finally {
                    _client.Close();
                    _connection.Abort();
                    _tunnel._connections.TryRemove(_connection.ClientPort, out _);
                }
            }

            /// <summary>
            /// Closes both sides without waiting; a running Redirect then fails or ends its loop
            /// and does its own cleanup.
            /// </summary>
            public void Abort() {
                _client.Close();
                _connection.Abort();
            }

            readonly TcpProxy _tunnel;
            readonly TcpClient _client;
            readonly IPTunnelConnection _connection;

            /// <summary>
            /// Task for the running Redirect; non-null once Redirect has started.
            /// </summary>
            Task _task;
        }

        internal static async Task<TcpProxy> TryCreateAsync(TriaLinkStation station, IPAddress address, IPAddress subnet) {
            Requires.NotNull(station, nameof(station));
            Requires.NotNull(address, nameof(address));
            Requires.NotNull(subnet, nameof(subnet));
            var endPoint = await station.ListenIPTunnelAsync(address, subnet).ConfigureAwait(false);
            // A null endpoint means the station did not open a listener, and the caller gets null
            // instead of a proxy.
            if (endPoint == null) return null;
            return new TcpProxy(station, endPoint);
        }

        async Task StartListening() {
            _listener.Start();
            try {
                while (true) {
                    var client = await _listener.AcceptTcpClientAsync().ConfigureAwait(false);
                    ProxyConnection connection;
                    try {
                        connection = await ProxyConnection.ConnectAsync(this, client).ConfigureAwait(false);
                    } catch {
                        client.Close();
                        continue;
                    }
                    // The redirect is started without being awaited, so the next client can be
                    // accepted at once.
                    TaskEx.Start(connection.Redirect);
                }
            } catch (ObjectDisposedException) {
                await _station.CloseIPTunnelAsync(LocalEndPoint).ConfigureAwait(false);
            } catch (Exception exception) {
                _closeException = exception;
            }
        }

        /// <summary>
        /// Stopping the listener first ends the accept loop, so no new connection is added while
        /// the existing ones are aborted.
        /// </summary>
        public Task CloseAsync() {
            _listener.Stop();
            foreach (var connection in _connections)
                connection.Value.Abort();
            return _listeningTask;
        }

        public TriaLinkStation Station => _station;

        /// <summary>
        /// The listener's local endpoint doubles as the tunnel's server-side endpoint in
        /// ConnectAsync and is the endpoint closed when listening ends.
        /// </summary>
        public IPEndPoint LocalEndPoint => ((IPEndPoint)_listener.LocalEndpoint);

        readonly TriaLinkStation _station;
        readonly TcpListener _listener;
        readonly ConnectionCollection _connections = new ConnectionCollection();
        readonly Task _listeningTask;

        /// <summary>
        /// Holds the exception that ended the accept loop, other than the disposal that follows a
        /// normal stop.
        /// </summary>
        Exception _closeException;
    }
}
