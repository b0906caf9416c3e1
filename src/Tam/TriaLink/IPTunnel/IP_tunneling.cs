/*
 * Exposes TCP services reachable over Tria-Link IP tunneling as local TCP listeners.
 * Server.CreateProxiesAsync pings every link for tunnel endpoints and keeps only TCP endpoints on
 * stations other than the adapter's own. It gives each endpoint a local IP address derived from a
 * start address and wraps it in a TcpProxy. Each TcpProxy runs a background accept loop and opens
 * an IPTunnelConnection per client through IPTunnelEndPoint.ConnectAsync. It tracks each client's
 * redirect task in a lock-guarded dictionary until that connection aborts. IPTunnelHost holds
 * per-station state: buffer sizing, an optional send lock, and error counters that are logged on
 * dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Diagnostics;
using Melbenex.Properties;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.IPTunnel.Packets;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel {

    /// <summary>   Holds information about an IP tunneling connection. </summary>
    public sealed class IPTunnelConnectionEventArgs : EventArgs {
        /// <summary>
        /// Kept private and only consumed by Accept, which builds the connection from these values
        /// together with the caller's stream.
        /// </summary>
        readonly IPTunnelEndPoint _remoteEndPoint;
        readonly byte _connectionId;

        /// <summary>   Constructor. </summary>
        /// <param name="server">   The server. </param>
        /// <param name="remoteEndPoint">   The remote end point. </param>
        /// <param name="id">   The identifier. </param>
        internal IPTunnelConnectionEventArgs(IPEndPoint server, IPTunnelEndPoint remoteEndPoint, byte id) {
            Server = server;
            _remoteEndPoint = remoteEndPoint;
            _connectionId = id;
        }

        /// <summary>   Gets the server. </summary>
        ///
        /// <value> The server. </value>
        public IPEndPoint Server { get; }

        /// <summary>   Accepts the connection on the given stream. </summary>
        /// <param name="stream">   The stream. </param>
        ///
        /// <returns>   An IPTunnelConnection. </returns>
        public IPTunnelConnection Accept(Stream stream) => new IPTunnelConnection(Server, _remoteEndPoint, _connectionId, stream, true);
    }

    internal static class Server {
        internal const string HttpProxyDisplayName = "Ethernet over Tria-Link HTTP proxy port";

        /// <summary>
        /// True only when the link's adapter is a network adapter and the station is the adapter's
        /// own station, so the adapter never proxies to itself.
        /// </summary>
        static bool IsServer(TriaLinkProtocol link, byte stationAddress) =>
            TriaLinkAdapterFactory.IsNetworkAdapter(link.Link.Adapter) && stationAddress == link.GroupManager.AdapterStation.Address;

        /// <summary>
        /// The ping result is wrapped in a discovery-specific TriaLinkException on failure. The
        /// Where/Select chain is lazy, so filtering and the station lookup run when
        /// CreateProxiesAsync enumerates it. GetStation may yield null for an address the group
        /// manager does not know; the caller handles that case.
        /// </summary>
        static async Task<IEnumerable<Tuple<IPTunnelEndPoint, TriaLinkStation>>> PingAllAsync(IPAddress subnet, TriaLinkProtocol link) {
            IEnumerable<IPTunnelEndPoint> endPoints;
            try {
                endPoints = await link.IPTunnelingProtocol.PingAllAsync(subnet).ConfigureAwait(false);
                }
            catch (TriaLinkException exception) {
                throw new TriaLinkException("Failed to discover devices supporting IP tunneling.", exception);
                }
            return endPoints
                .Where(endPoint => !IsServer(link, endPoint.Host.Destination.Address) && endPoint.Protocol == ProtocolType.Tcp)
                .Select(endPoint => Tuple.Create(endPoint, link.GroupManager.GetStation(endPoint.Host.Destination.Address)));
            }

        static IPAddress GetAddress(byte[] startIPAddress, int linkIndex, IPTunnelEndPoint endPoint) {
            byte[] destination = new byte[startIPAddress.Length];
            startIPAddress.CopyTo(destination, 0);
            destination[2] += checked((byte)linkIndex);
            destination[3] += endPoint.Host.Destination.Address;
            return new IPAddress(destination);
            }

        /// <summary>
        /// All links are pinged concurrently, so a failed ping on any link faults the whole call
        /// before any proxy is created. Responses from unknown stations are logged and skipped.
        /// </summary>
        public static async Task<IEnumerable<TcpProxy>> CreateProxiesAsync(byte[] startIPAddress, IPAddress subnet, params TriaLinkProtocol[] links) {
            var linkResponses = await Task.WhenAll(links.Select(link => PingAllAsync(subnet, link))).ConfigureAwait(false);

            var result = new List<TcpProxy>();
            for (int linkIndex = 0; linkIndex < linkResponses.Length; linkIndex++) {
                var responses = linkResponses[linkIndex];
                foreach (var response in responses) {
                    var endPoint = response.Item1;
                    var station = response.Item2;
                    if (station != null) {
                        // Must be set before the TcpProxy constructor runs, because the
                        // constructor binds its listener to Host.Address.
                        endPoint.Host.Address = GetAddress(startIPAddress, linkIndex, endPoint);
                        TcpProxy? proxy = null;
                        try {
                            proxy = new TcpProxy(station, endPoint);
                            }
                        catch (TriaLinkException) {
                            // Closes the proxies created so far, so their listeners are stopped
                            // before the failure propagates.
                            await Task.WhenAll(result.Select(tcpProxy => tcpProxy.CloseAsync())).ConfigureAwait(false);
                            throw;
                            }
                        result.Add(proxy);
                        }
                    else {
                        Log.Warn(FormattableString.Invariant($"Got response from unknown station 0x{endPoint.Host.Destination.Address:X2}."));
                        }
                    }
                }
            return result;
            }
        }

    internal sealed class TcpProxy {
        readonly TcpListener _tcpListener;
        readonly Task _listenerTask;
        /// <summary>
        /// Maps each live client connection to its Redirect task. It is shared by the accept loop,
        /// CloseClients and ProxyConnection.Abort, and every access is under a lock on the
        /// dictionary itself.
        /// </summary>
        readonly IDictionary<ProxyConnection, Task> _connections = new Dictionary<ProxyConnection, Task>();
        readonly IPTunnelEndPoint _endPoint;

        internal TcpProxy(TriaLinkStation station, IPTunnelEndPoint endPoint) {
            var address = endPoint.Host.Address;
            _endPoint = endPoint;
            Station = station;
            // Every proxy listens on the same configured port; proxies are told apart only by
            // their bound address.
            ushort port = Settings.Instance.EotHttpPort;
            _tcpListener = new TcpListener(address, port);
            try {
                _tcpListener.Start();
                }
            catch (SocketException exception) {
                string message = FormattableString.Invariant($"Failed to expose {endPoint} on {address}.");
                // On access denied, checks whether the IIS W3SVC service is running so the message
                // can suggest a cause. If the service does not exist, reading Status throws
                // InvalidOperationException, which counts as not running.
                if (exception.SocketErrorCode == SocketError.AccessDenied) {
                    using var controller = new System.ServiceProcess.ServiceController("W3SVC");
                    bool iisIsRunning;
                    try {
                        iisIsRunning = controller.Status == System.ServiceProcess.ServiceControllerStatus.Running;
                        }
                    catch (InvalidOperationException) {
                        iisIsRunning = false;
                        }
                    if (iisIsRunning) {
                        message += FormattableString.Invariant($" Consider changing \"{Server.HttpProxyDisplayName}\" preference, or stopping the operating system's IIS related \"{controller.DisplayName}\".");
                        }
                    }
                throw new TriaLinkException(message, exception);
                }
            // The accept loop starts only after Start succeeded. Its task is what CloseAsync hands
            // back.
            _listenerTask = Task.Run(AcceptClients);
            }

        /// <summary>
        /// Returns null when the station offers no TCP tunnel endpoint. Unlike CreateProxiesAsync,
        /// it binds to the caller's address rather than a derived one.
        /// </summary>
        internal static async Task<TcpProxy?> TryCreateAsync(TriaLinkStation station, IPAddress address, IPAddress? subnet) {
            var endPoint = await IPTunnelEndPoint.TryCreateAsync(station.Link.IPTunnelingProtocol, station.Address, address, subnet, IPTunnelProtocol.Tcp).ConfigureAwait(false);
            return endPoint is not null ? new TcpProxy(station, endPoint) : null;
            }

        public TriaLinkStation Station { get; }

        public IPEndPoint LocalEndPoint => (IPEndPoint)_tcpListener.LocalEndpoint;

        private void Complain(string message, Exception? error = null) {
            var formattedMessage = _tcpListener.LocalEndpoint + ": " + message;
            if (error is null) {
                Log.Complain(formattedMessage);
                }
            else {
                Log.Complain(formattedMessage, error);
                }
            }

        /// <summary>
        /// Takes a snapshot under the lock and aborts outside the foreach, because Abort removes
        /// entries from the same dictionary. The lock is re-entrant, so aborting inside the
        /// enumeration would modify the collection while it is being enumerated. It then waits for
        /// every redirect task, each of which ends by calling Abort.
        /// </summary>
        async Task CloseClients() {
            lock (_connections) {
                // Quick exit when no client is connected.
                if (_connections.Count == 0)
                    return;
                }

            var tasks = new List<Task>();
            var connections = new List<ProxyConnection>();
            lock (_connections) {
                foreach (var item in _connections) {
                    connections.Add(item.Key);
                    tasks.Add(item.Value);
                    }
                }
            foreach (var connection in connections) {
                connection.Abort();
                }
            await Task.WhenAll(tasks).ConfigureAwait(false);
            }

        /// <summary>
        /// Runs until accepting throws. A SocketException is logged and an
        /// InvalidOperationException ends the loop silently. Both paths then fall through to
        /// closing all remaining clients, so the task completes only after the clients are gone.
        /// </summary>
        async Task AcceptClients() {
            while (true) {
                TcpClient client;
                try {
                    client = await _tcpListener.AcceptTcpClientAsync().ConfigureAwait(false);
                    }
                catch (SocketException exception) {
                    Log.Complain(exception);
                    break;
                    }
                catch (InvalidOperationException) {
                    break;
                    }

                ProxyConnection connection;
                try {
                    connection = await ProxyConnection.ConnectAsync(this, client).ConfigureAwait(false);
                    }
                catch (Exception exception) when (exception is TimeoutException or IPTunnelException or TriaLinkException) {
                    Complain("Failed to open a new IP tunneling connection.", exception);
                    client.Dispose();
                    continue;
                    }
                lock (_connections) {
                    // Redirect starts pumping immediately; the stored task is what CloseClients
                    // later awaits.
                    _connections.Add(connection, connection.Redirect());
                    }
                }
            await CloseClients().ConfigureAwait(false);
            }

        /// <summary>
        /// Stopping the listener ends the accept loop. The returned task completes once all clients
        /// have been aborted and their redirects finished.
        /// </summary>
        public Task CloseAsync() {
            _tcpListener.Stop();
            return _listenerTask;
            }

        /// <summary>
        /// Pairs an accepted local TcpClient with its tunnel connection and owns the teardown of
        /// both.
        /// </summary>
        sealed class ProxyConnection {
            private readonly TcpProxy _tunnel;
            private readonly TcpClient _client;
            private readonly IPTunnelConnection _connection;

            /// <summary>
            /// 0 while open, 1 once aborted; switched with CompareExchange so Abort's body runs
            /// once even when Redirect's finally and CloseClients call it concurrently.
            /// </summary>
            int _disposed;

            ProxyConnection(TcpProxy tunnel, TcpClient client, IPTunnelConnection connection) {
                _tunnel = tunnel;
                _client = client;
                _connection = connection;
                }

            internal static async Task<ProxyConnection> ConnectAsync(TcpProxy tunnel, TcpClient client) {
                var remoteEndPoint = (IPEndPoint)client.Client.RemoteEndPoint;
                // The client's stream is passed into the tunnel connection, which then reads from
                // and writes to that socket.
                var connection = await tunnel._endPoint.ConnectAsync(remoteEndPoint, client.GetStream()).ConfigureAwait(false);
                return new ProxyConnection(tunnel, client, connection);
                }

            /// <summary>
            /// Expected failures are logged rather than thrown, so the task stored in the
            /// dictionary normally completes without error. Resets and aborts are logged with only
            /// the socket message, other IO faults with the full exception. The finally always
            /// aborts, releasing the socket and removing this entry from the dictionary.
            /// </summary>
            internal async Task Redirect() {
                try {
                    await _connection.RedirectAsync().ConfigureAwait(false);
                    }
                catch (TriaLinkException exception) {
                    _tunnel.Complain(FormattableString.Invariant($"Closing {_connection}."), exception);
                    }
                catch (IOException exception) {
                    if (exception.InnerException is SocketException se && se.SocketErrorCode is SocketError.ConnectionReset 
                            or SocketError.OperationAborted or SocketError.ConnectionAborted) {
                        _tunnel.Complain(FormattableString.Invariant($"{se.Message} on {_connection}."));
                        }
                    else {
                        _tunnel.Complain(FormattableString.Invariant($"{_connection} failed to deal with socket."), exception);
                        }
                    }
                finally {
                    Abort();
                    }
                }

            public void Abort() {
                if (Interlocked.CompareExchange(ref _disposed, 1, 0) == 0) {
                    _client.Dispose();
                    _connection.Abort();
                    lock (_tunnel._connections) {
                        _tunnel._connections.Remove(this);
                        }
                    }
                }
            }
        }

    internal class IPTunnelException : TriaLinkException {
        /// <summary>
        /// The error code goes in the low 16 bits under this prefix, and Error reads it back by
        /// masking. Example: code value 3 gives HResult 0xA00C0003, and Error returns 3.
        /// </summary>
        private const int HResultPrefix = unchecked((int)0xA00C0000);

        public IPTunnelException(IPTunnelError code) : base(FormattableString.Invariant($"Error {code} on IP tunnel.")) {
            HResult = HResultPrefix | (int)code;
            }

        public IPTunnelException(IPTunnelError code, string message) : base(message) {
            HResult = HResultPrefix | (int)code;
            }

        public IPTunnelException(IPTunnelError code, string message, Exception inner) : base(message, inner) {
            HResult = HResultPrefix | (int)code;
            }

        /// <summary>
        /// HResult is restored by the base class, so Error still works after deserialization.
        /// </summary>
        protected IPTunnelException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public IPTunnelError Error => (IPTunnelError)(HResult & 0xFFFF);
        }

    internal sealed class IPTunnelEndPoint {
        private readonly IPTunneling _protocol;

        internal IPTunnelPortProtocol PortProtocol { get; }

        public IPTunnelEndPoint(IPTunneling protocol, IPTunnelHost host, IPTunnelPortProtocol portProtocol) {
            _protocol = protocol;
            Host = host;
            PortProtocol = portProtocol;
            }

        /// <summary>
        /// Pings a single station and takes the first endpoint with the requested protocol, or
        /// returns null if there is none. It overwrites the endpoint's host address with the given
        /// one.
        /// </summary>
        internal static async Task<IPTunnelEndPoint?> TryCreateAsync(IPTunneling ipTunneling, byte stationAddress, IPAddress address, IPAddress? subnet, IPTunnelProtocol protocol) {
            var ipTunnlingEndPoints = await ipTunneling.PingAsync(stationAddress, subnet).ConfigureAwait(false);
            var ipTunnelingEndPoint = ipTunnlingEndPoints.FirstOrDefault(ep => ep.PortProtocol.Protocol == protocol);
            if (ipTunnelingEndPoint is null) {
                return null;
                }
            ipTunnelingEndPoint.Host.Address = address;
            return ipTunnelingEndPoint;
            }

        /// <summary>
        /// Any protocol other than TCP or UDP throws NotSupportedException. The filter in
        /// Server.PingAllAsync reads this, so such an endpoint fails discovery rather than being
        /// skipped.
        /// </summary>
        public ProtocolType Protocol =>
            PortProtocol.Protocol switch {
                IPTunnelProtocol.Tcp => ProtocolType.Tcp,
                IPTunnelProtocol.Udp => ProtocolType.Udp,
                _ => throw new NotSupportedException(),
                };

        public int Port => PortProtocol.Port;

        internal IPTunnelHost Host { get; }

        /// <summary>
        /// Host.Address is nullable and must be assigned before this is used, because IPEndPoint
        /// rejects a null address.
        /// </summary>
        internal IPEndPoint Server => new IPEndPoint(Host.Address, Port);

        /// <summary>
        /// Registers a setup session keyed by client endpoint, station address and port before
        /// sending, so the station's reply can be matched to this request. The session is removed
        /// in the finally on every path. The id from the round trip identifies the new tunnel
        /// connection.
        /// </summary>
        public async Task<IPTunnelConnection> ConnectAsync(IPEndPoint client, Stream clientStream) {
            var packet = new ConnectIPTunnelPacket(_protocol.Source, Host.Destination, client, Server, PortProtocol.Protocol);
            var key = new ConnectionSetupKey(client, Host.Destination.Address, PortProtocol.Port);

            var session = new ConnectionSetupSession();
            _protocol.RegisterConnectionSetupSession(key, session);
            if (IPTunneling.Trace)
                IPTunneling.Talk(packet, FormattableString.Invariant($"please grant connection for {client} at {PortProtocol}"), true, System.Diagnostics.TraceEventType.Verbose);

            byte id;
            try {
                // Timeouts on attempts 0 and 1 are swallowed and retried. A third timeout escapes
                // unwrapped as TimeoutException, which TcpProxy's accept loop handles; only
                // FifoException is wrapped below.
                for (int retry = 0; ; retry++) {
                    try {
                        // If _host is not currently sending frames, we have to wait for the END packet to arrive.
                        // This can take some time.
                        id = await _protocol.RoundTrip(packet, session.Task).ConfigureAwait(false);
                        break;
                        }
                    catch (TimeoutException) when (retry < 2) {
                        }
                    }
                }
            catch (FifoException exception) {
                throw new TriaLinkException(FormattableString.Invariant($"Failed to open a connection for {client} at {PortProtocol}."), exception);
                }
            finally {
                _protocol.UnregisterConnectionSetupSession(key);
                }

            return new IPTunnelConnection(client, this, id, clientStream, false);
            }

        public override string ToString() => FormattableString.Invariant($"{PortProtocol} at {Host}");
        }

    internal sealed class IPTunnelHost : IDisposable {
        /// <summary>
        /// Read once when the type initializes, so changing the setting later has no effect on
        /// running code.
        /// </summary>
        private static readonly bool DisableFrameSync = Settings.Instance.EotDisableFrameSync;

        readonly int _maxFragmentCount;
        /// <summary>
        /// A single-permit semaphore that serializes frame sending to this station when frame sync
        /// is enabled.
        /// </summary>
        readonly SemaphoreSlim _sendFrameLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// These counters are raised through Interlocked by the Increment methods and only read
        /// when statistics are logged on dispose.
        /// </summary>
        int _sendFrameCount;
        int _sendTimeoutCount;
        int _sendIncompleteFrameErrorCount;
        int _sendChecksumErrorCount;
        int _sendErrorCount;
        int _receiveFrameCount;
        int _receiveErrorCount;
        int _receiveIncompleteFrameErrorCount;

        internal IPTunnelHost(IPTunneling protocol, TriaLinkEndPoint endPoint, int maxFragmentCount) {
            Protocol = protocol;
            _maxFragmentCount = maxFragmentCount;
            Destination = endPoint;
            }

        /// <summary>
        /// Disposes the send lock first, so EnterSendFrameScopeAsync must not be called after
        /// Dispose.
        /// </summary>
        public void Dispose() {
            _sendFrameLock.Dispose();
            LogStatistics();
            }

        internal IPTunneling Protocol { get; }

        internal TriaLinkEndPoint Destination { get; }

        internal IPAddress? Address { get; set; }

        /// <summary>
        /// Logs nothing when every error counter is zero.
        /// </summary>
        private void LogStatistics() {
            if (_sendTimeoutCount > 0 || _sendIncompleteFrameErrorCount > 0 || _sendChecksumErrorCount > 0 || _sendErrorCount > 0) {
                IPTunneling.Talk(Destination.Address, FormattableString.Invariant($"received {_sendFrameCount} frames total, {_sendTimeoutCount} ENDs timed out, {_sendChecksumErrorCount} corrupted, {_sendIncompleteFrameErrorCount} incomplete, {_sendErrorCount} otherwise damaged"), true, System.Diagnostics.TraceEventType.Warning);
                }
            if (_receiveErrorCount > 0 || _receiveIncompleteFrameErrorCount > 0) {
                IPTunneling.Talk(Destination.Address, FormattableString.Invariant($"sent {_receiveFrameCount} frames, {_receiveIncompleteFrameErrorCount} incomplete, {_receiveErrorCount} corrupted"), false, System.Diagnostics.TraceEventType.Warning);
                }
            }

        /// <summary>
        /// Sized as the extra bytes plus 24 bytes per fragment. Example: 4 fragments and 8 extra
        /// bytes give 104 bytes.
        /// </summary>
        internal byte[] CreateDataBuffer(int extraByteCount) => new byte[extraByteCount + (_maxFragmentCount * 24)];

        internal DataIPTunnelPacket[] CreatePacketBuffer() => new DataIPTunnelPacket[_maxFragmentCount];

        /// <summary>
        /// Returns null when frame sync is disabled, and a using statement accepts that. Otherwise
        /// the caller holds the lock until disposing the scope and must dispose it exactly once,
        /// since a second release would exceed the semaphore's maximum of one and throw.
        /// </summary>
        internal async Task<IDisposable?> EnterSendFrameScopeAsync() {
            if (DisableFrameSync)
                return null;

            await _sendFrameLock.WaitAsync().ConfigureAwait(false);
            return new SendFrameScope(this);
            }

        private sealed class SendFrameScope : IDisposable {
            readonly IPTunnelHost _host;

            public SendFrameScope(IPTunnelHost host) {
                _host = host;
                }

            public void Dispose() => _host._sendFrameLock.Release();
            }

        internal void IncrementSendFrameCount() => Interlocked.Increment(ref _sendFrameCount);

        internal void IncrementSendTimeoutCount() => Interlocked.Increment(ref _sendTimeoutCount);

        internal void IncrementSendIncompleteFrameErrorCount() => Interlocked.Increment(ref _sendIncompleteFrameErrorCount);

        internal void IncrementSendChecksumErrorCount() => Interlocked.Increment(ref _sendChecksumErrorCount);

        internal void IncrementSendErrorCount() => Interlocked.Increment(ref _sendErrorCount);

        internal void IncrementReceiveFrameCount() => Interlocked.Increment(ref _receiveFrameCount);

        internal void IncrementReceiveErrorCount() => Interlocked.Increment(ref _receiveErrorCount);

        internal void IncrementReceiveIncompleteFrameErrorCount() => Interlocked.Increment(ref _receiveIncompleteFrameErrorCount);

        /// <summary>
        /// Prints the station address as two hex digits, for example station 0x05.
        /// </summary>
        public override string ToString() => FormattableString.Invariant($"station 0x{Destination.Address:X2}");
        }
    }
