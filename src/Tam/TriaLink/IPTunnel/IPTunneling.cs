/*
 * Runs the TriaLink side of IP tunneling. Incoming packets reach the Process overloads, which
 * answer pings, grant or refuse CONNECT requests, and route DATA, KEEPALIVE and CLOSE packets to
 * registered IPTunnelConnection objects, replying through the transmit FIFO. Outgoing setup
 * sessions and open connections register themselves in locked dictionaries, and PingAsync turns
 * collected ping responses into cached hosts and endpoints. Send failures on the receive path are
 * logged, not thrown, so processing of further packets continues.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.IPTunnel.Packets;
using Melbenex.TriaLink.Packets;
using Melbenex.Threading;
using System.Runtime.CompilerServices;

namespace Melbenex.TriaLink.IPTunnel
{
    /// <summary>
    /// Provides means to tunnel Internet protocol within TriaLink.
    /// </summary>
    public sealed class IPTunneling : IDisposable
    {
        internal static readonly bool Verbose = Endpoint.Verbose;
        /// <summary>
        /// Trace is a second name for the Verbose flag; both gate the optional log lines below.
        /// </summary>
        internal static readonly bool Trace = Verbose;
        /// <summary>
        /// This is the only port and protocol this side serves: ping responses advertise it, and a
        /// CONNECT request for anything else is refused with IPTunnelError.General.
        /// </summary>
        private static readonly IPTunnelPortProtocol TcpPort = new IPTunnelPortProtocol(IPTunnelProtocol.Tcp, 80);
        private static readonly IPTunnelPortProtocol[] Ports = { TcpPort };

        /// <summary>
        /// A sentinel for ChangeLocalEndPoint meaning that the port of the current Source is kept.
        /// </summary>
        private const Port UnspecifiedPort = (Port)(-1);

        /// <summary>
        /// The maximum number of concurrent IP connections over IPTunneling.
        /// </summary>
        private const int MaxConnections = 64;

        internal const string LogId = "EoT";
        internal const TriaLinkEndpointType EndPoint = TriaLinkEndpointType.One;
        private readonly ITxFifo _txFifo;
        private readonly TimeSpan _timeout;

        public event EventHandler<IPTunnelConnectionEventArgs> Connect;

        private readonly IList<Melbenex.TriaLink.IPTunnel.Packets.PingIPTunnelResponse> _pingResponses = new List<Melbenex.TriaLink.IPTunnel.Packets.PingIPTunnelResponse>();
        /// <summary>
        /// Pending outgoing CONNECT requests, used by Process(ConnectIPTunnelPacket) to route each
        /// response to the session that is waiting for it.
        /// </summary>
        private readonly IDictionary<ConnectionSetupKey, ConnectionSetupSession> _connectionSetupSessions = new Dictionary<ConnectionSetupKey, ConnectionSetupSession>();
        /// <summary>
        /// Open connections, keyed by remote source and connection id. GetFreeConnectionId compares
        /// only the id part of each key, so the ids it hands out are unique across all remote
        /// stations.
        /// </summary>
        private readonly IDictionary<ConnectionKey, IPTunnelConnection> _connections = new Dictionary<ConnectionKey, IPTunnelConnection>();
        /// <summary>
        /// Ids promised to Connect handlers but not yet in _connections. This list is guarded by
        /// the _connections lock, not by its own.
        /// </summary>
        private readonly IList<Byte> _connectionIdReservations = new List<Byte>();
        /// <summary>
        /// Hosts keyed by CreateAddressId, shared by ping discovery and incoming CONNECT requests.
        /// </summary>
        private readonly IDictionary<Int64, IPTunnelHost> _hosts = new Dictionary<Int64, IPTunnelHost>();

        public IPTunneling(ITxFifo txFifo, byte localAddress, Port localPort, TimeSpan timeout)
        {
            _txFifo = txFifo;
            // Source is set through the same method that later address changes use.
            ChangeLocalEndPoint(localAddress, localPort);
            _timeout = timeout;
        }

        public void Dispose()
        {
            // Disposes every cached host and empties the cache under its lock, so a later lookup
            // creates a fresh host.
            lock (_hosts)
            {
                foreach (var host in _hosts.Values)
                {
                    host.Dispose();
                }
                _hosts.Clear();
            }
        }

        internal TriaLinkEndPoint Source { get; private set; }

        /// <summary>
        /// Constructs a 64-bit number from a base address and a host address.
        /// </summary>
        /// <param name="triaLinkAddress">
        /// The TriaLink address of the host.
        /// </param>
        /// <param name="clientAddress">
        /// An Internet protocol that uniquely identifies a host.
        /// </param>
        private static long CreateAddressId(long triaLinkAddress, IPAddress clientAddress) => (triaLinkAddress << 32) + clientAddress.GetHashCode();

        /// <summary>
        /// Finds a currently unused IP tunneling connection id.
        /// </summary>
        /// <returns>
        /// An IP tunneling connection id between 0 and 63 that is currently unused.
        /// </returns>
        /// <remarks>
        /// Must only be called inside a <c>lock (_connections)</c> region.
        /// </remarks>
        private byte GetFreeConnectionId()
        {
            // The candidates are 0 to 63 in order. Except removes every id held by an open
            // connection or a reservation, and First takes the lowest one left. Example: with ids
            // 0 and 1 open and 2 reserved, the result is 3. If all 64 ids are taken, First throws
            // InvalidOperationException.
            return Enumerable.Range(0, MaxConnections).Select(id => (byte)id)
                .Except(_connections.Keys.Select(key => key.Connection).Concat(_connectionIdReservations)).First();
        }

        /// <summary>
        /// Gets the connection associated with an IP tunneling packet.
        /// </summary>
        /// <remarks>
        /// Returns <c>null</c> if no connection is found.
        /// </remarks>
        private IPTunnelConnection GetConnection(IPTunnelPacket packet)
        {
            IPTunnelConnection connection;
            lock (_connections)
            {
                // The remote source is part of the key, so equal connection ids from different
                // stations are looked up separately.
                _connections.TryGetValue(new ConnectionKey(packet.Source, packet.Connection), out connection);
            }
            return connection;
        }

        /// <summary>
        /// Let the IP tunneling service report that something happened.
        /// </summary>
        /// <param name="server">
        /// The server that is generating the report. Pass <see cref="TriaLinkEndPoint.Address"/> 
        /// of the remote host to indicate a specific host and <see cref="TriaLinkEndPoint.LocalAddress"/> 
        /// for incoming packets that haven't been sent in reply to an outgoing packet.
        /// </param>
        /// <param name="detailMessage">
        /// A summary of the report.
        /// </param>
        /// <param name="tx">
        /// Pass <c>true</c> for outgoing packets, <c>false</c> for incoming packets.
        /// </param>
        internal static void Talk(byte server, string detailMessage, bool tx = false, TraceEventType level = TraceEventType.Verbose)
        {
            // This produces lines such as "EoT => 0x05 ..." for sent traffic and "EoT <= 0x05 ..."
            // for received traffic, with the station written as two hex digits.
            Log.Talk(level, $"{LogId} {(tx ? "=>" : "<=")} 0x{server:X2} {detailMessage}");
        }

        internal static void Talk(Packet packet, string detailMessage, bool tx = false, TraceEventType level = TraceEventType.Verbose)
        {
            // The remote station is the destination of an outgoing packet and the source of an
            // incoming one.
            Talk(tx ? packet.Destination : packet.Source, detailMessage, tx, level);
        }

        internal static TaskCompletionSource<TResult> CreateTaskCompletionSource<TResult>()
        {
            // Continuations run asynchronously, so completing a task from the packet receive path
            // never runs awaiting code inline on that thread.
            return new TaskCompletionSource<TResult>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        #region IPTunneling Administration

        public void ChangeLocalEndPoint(byte address, Port port = UnspecifiedPort)
        {
            // A new endpoint object replaces Source. Only its port can be carried over from the
            // old one, and its endpoint type is always EndPoint.
            Source = new TriaLinkEndPoint(address, port == UnspecifiedPort ? Source.Port : port, EndPoint);
        }

        #endregion

        #region TriaLink Packet Reception

        /// <summary>
        /// Processes the IP tunneling ping packet.
        /// </summary>
        /// <remarks>
        /// Broadcast to detect free endpoints.
        /// </remarks>
        internal void Process(PingIPTunnelRequest packet)
        {
            // Every ping request is answered with the local endpoint and the static Ports list.
            var response = packet.CreateResponse(Source, 127, Ports);
            // A FIFO failure is logged at error level and swallowed, so the caller dispatching
            // packets is not interrupted.
            try
            {
                Send(response);
            }
            catch (FifoException ex)
            {
                Talk(response.Destination, $"Failed to send ping response. {ex.FullMessage()}", true, TraceEventType.Error);
            }
        }


        /// <summary>
        /// Processes the response packet to an IP tunneling ping.
        /// </summary>
        internal void Process(PingIPTunnelResponse packet)
        {
            if (Trace)
            {
                Talk(packet, $"has available ports {String.Join(", ", packet.AvailablePorts)} and supports up to {packet.Fragment} fragments");
            }
            lock (_pingResponses)
            {
                // Stored for ExtractResponses. A response that arrives while no PingAsync is
                // waiting stays here until the next PingAsync clears the list.
                _pingResponses.Add(packet);
            }
        }

        /// <summary>
        /// Processes the IP tunneling connect packets which are used to establish new connections.
        /// </summary>
        /// <remarks>
        /// This packet is sent both as a request and a response.
        /// </remarks>
        internal void Process(ConnectIPTunnelPacket packet)
        {
            // A response completes one of our own pending setups. A request comes from a remote
            // station that wants a connection to this side.
            if (packet.IsResponse)
            {
                var key = ConnectionSetupKey.Create(packet);
                ConnectionSetupSession session;
                lock (_connectionSetupSessions)
                {
                    // Only the lookup is done inside the lock; the session processes the response
                    // after the lock is released.
                    _connectionSetupSessions.TryGetValue(key, out session);
                }
                if (session == null)
                {
                    Talk(packet, $"sent unexpected CONNECT response for {packet.Client} on {packet.ServerPortProtocol}", false, TraceEventType.Warning);
                }
                else
                {
                    session.ProcessResponse(packet);
                }
            }
            else
            {
                Packet response;
                // Capacity check: once 64 connections are open, the request is refused with
                // IPTunnelError.Connection.
                if (_connections.Count < MaxConnections)
                {
                    if (packet.ServerPortProtocol == TcpPort)
                    {
                        IPTunnelHost host;
                        byte connectionId;
                        lock (_hosts)
                        {
                            var clientAddress = packet.Client.Address;
                            // The TriaLink address goes into the upper 32 bits and the client
                            // address hash is added to it. Example: source 0x05 with hash 0x10
                            // gives 0x5_0000_0010, so each client address behind one station gets
                            // its own host.
                            var addressId = CreateAddressId(packet.Source, clientAddress);
                            // The check and the insert share one lock, so two concurrent requests
                            // from the same client cannot both add a host for the same key. Later
                            // requests reuse the host that was found.
                            if (!_hosts.TryGetValue(addressId, out host))
                            {
                                host = new IPTunnelHost(this, packet.SourceEndPoint, 127)
                                {
                                    Address = clientAddress,
                                };
                                _hosts.Add(addressId, host);
                            }
                        }
                        var clientEndPoint = new IPTunnelEndPoint(this, host, packet.ClientPortProtocol);
                        lock (_connections)
                        {
                            // The id is picked and reserved under one lock, so a concurrent
                            // request cannot receive the same id before the handler registers its
                            // connection.
                            connectionId = GetFreeConnectionId();
                            // Reserve this connection id until our event handlers has issued to `Open` method:
                            _connectionIdReservations.Add(connectionId);
                        }
                        // Handlers run synchronously on this thread. With no subscriber, the id is
                        // still sent back, though nothing in this method adds it to _connections.
                        Connect?.Invoke(this, new IPTunnelConnectionEventArgs(packet.Server, clientEndPoint, connectionId));
                        lock (_connections)
                        {
                            // The reservation ends once the handlers return. From then on, the id
                            // counts as used only if a handler registered a connection with it.
                            _connectionIdReservations.Remove(connectionId);
                        }
                        // The granted id travels back to the requester inside the CONNECT
                        // response.
                        response = packet.CreateResponse(Source, (byte)connectionId);
                    }
                    else
                    {
                        response = packet.CreateResponse(Source, IPTunnelError.General);
                    }
                }
                else
                {
                    response = packet.CreateResponse(Source, IPTunnelError.Connection);
                }
                // A send failure is only logged, so the remote side then sees no answer to its
                // request.
                try
                {
                    Send(response);
                }
                catch (FifoException ex)
                {
                    Talk(response.Destination, $"Failed to respond to connect request. {ex.FullMessage()}", true, TraceEventType.Error);
                }
            }
        }

        /// <summary>
        /// Processes the IP tunneling data packets which are used to transfer actual Internet protocol.
        /// </summary>
        internal void Process(DataIPTunnelPacket packet)
        {
            var connection = GetConnection(packet);
            // A response acknowledges data this side sent; a request carries data from the remote
            // side.
            if (packet.IsResponse)
            {
                if (connection == null)
                {
                    Talk(packet, "acknowledged data for unknown " + IPTunnelConnection.FormatConnection(packet.Connection), false, TraceEventType.Warning);
                }
                else
                {
                    // The connection receives the reported error and whether the acknowledged
                    // packet ended the stream.
                    connection.ProcessDataResponse(packet.Error, packet.IsEnd);
                }
            }
            else
            {
                if (connection == null)
                {
                    Talk(packet, "sent data for unknown " + IPTunnelConnection.FormatConnection(packet.Connection), false, TraceEventType.Warning);
                    // Data for an unknown connection is rejected with IPTunnelError.Connection,
                    // but only when the sender asked for a reply.
                    if (packet.ExpectResponse)
                    {
                        var response = packet.CreateResponse(Source, IPTunnelError.Connection);
                        try
                        {
                            Send(response);
                        }
                        catch (FifoException ex)
                        {
                            Talk(response.Destination, $"Failed to signal rejection of data to unknown connection. {ex.FullMessage()}", true, TraceEventType.Error);
                        }
                    }
                }
                else
                {
                    connection.ProcessData(packet);
                }
            }
        }

        internal void Process(KeepAliveIPTunnelPacket packet)
        {
            var connection = GetConnection(packet);
            IPTunnelError error;
            if (connection == null)
            {
                error = IPTunnelError.Connection;
                Talk(packet, $"wants to keep unknown {IPTunnelConnection.FormatConnection(packet.Connection)} alive", false, TraceEventType.Warning);
            }
            else
            {
                // A false result from KeepAlive is answered with IPTunnelError.General, while an
                // unknown connection gets IPTunnelError.Connection.
                var isKeptAlive = connection.KeepAlive();
                if (isKeptAlive)
                {
                    if (Trace)
                    {
                        Talk(packet, $"keeps {IPTunnelConnection.FormatConnection(packet.Connection)} alive");
                    }
                    error = IPTunnelError.None;
                }
                else
                {
                    error = IPTunnelError.General;
                }
            }
            // The reply is sent only when the packet asks for one, whatever the error.
            if (packet.ExpectResponse)
            {
                var response = packet.CreateResponse(Source, error);
                try
                {
                    Send(response);
                }
                catch (FifoException ex)
                {
                    Talk(response, $"Failed to send a KEEPALIVE response on {IPTunnelConnection.FormatConnection(response.Connection)}. {ex.FullMessage()}", true, TraceEventType.Error);
                }
            }
        }

        internal void Process(CloseIPTunnelPacket packet)
        {
            var connection = GetConnection(packet);
            IPTunnelError error;
            if (connection == null)
            {
                error = IPTunnelError.Connection;
                Talk(packet, "wants to close unknown " + IPTunnelConnection.FormatConnection(packet.Connection), false, TraceEventType.Warning);
            }
            else
            {
                if (Trace)
                {
                    Talk(packet, "closes " + IPTunnelConnection.FormatConnection(packet.Connection));
                }
                // A close from the remote side aborts the local connection, and the close is
                // acknowledged with IPTunnelError.None.
                connection.RemoteAbort();
                error = IPTunnelError.None;
            }
            if (packet.ExpectResponse)
            {
                var response = packet.CreateResponse(Source, error);
                try
                {
                    Send(response);
                }
                catch (FifoException ex)
                {
                    Talk(response, $"Failed to send a CLOSE response on {IPTunnelConnection.FormatConnection(response.Connection)}. {ex.FullMessage()}", true, TraceEventType.Error);
                }
            }
        }
        #endregion

        #region Host Methods

        private IEnumerable<IPTunnelEndPoint> ExtractResponses()
        {
            PingIPTunnelResponse[] responses;
            lock (_pingResponses)
            {
                // Taking a snapshot and clearing under the lock means each response is handled
                // once, and responses arriving later collect for the next call.
                responses = _pingResponses.ToArray();
                _pingResponses.Clear();
            }
            // Lazily evaluated; PingAsync enumerates it once, right after the wait.
            foreach (var device in responses)
            {
                // A device that reports a fragment count of 0 is skipped with a complaint, and so
                // are all of its ports.
                if (device.Fragment == 0)
                {
                    Log.Complain($"Ignore station 0x{device.Source:X2} regarding IP tunneling since it "
                        + $"fails to report the maximum allowed fragment size.");
                }
                else
                {
                    // Discovered servers use IPAddress.None as the client part of the key, which
                    // keeps them apart from hosts created for incoming CONNECT requests from the
                    // same station. A repeated discovery reuses the cached host together with the
                    // fragment value it was created with.
                    var addressId = CreateAddressId(device.Source, IPAddress.None);
                    IPTunnelHost server;
                    lock (_hosts)
                    {
                        if (!_hosts.TryGetValue(addressId, out server))
                        {
                            server = new IPTunnelHost(this, device.SourceEndPoint, device.Fragment);
                            _hosts[addressId] = server;
                        }
                    }
                    foreach (var port in device.AvailablePorts)
                    {
                        // One endpoint is produced for each advertised port, and all of them share
                        // the same host.
                        yield return new IPTunnelEndPoint(this, server, port);
                    }
                    server = null;
                }
            }
        }

        /// <summary>
        /// Broadcasts a request to all TriaLink devices to discover IP tunneling endpoints.
        /// </summary>
        /// <returns>
        /// A collection of IP tunneling endpoints.
        /// </returns>
        /// <remarks>
        /// Each device replies within <see cref="Melbenex.Properties.Settings.StationBootResponseWait"/>.
        /// </remarks>
        internal async Task<IEnumerable<IPTunnelEndPoint>> PingAsync(byte address, IPAddress subnet)
        {
            lock (_pingResponses)
            {
                // Old responses are dropped before sending, so the result holds only replies
                // received after this call began.
                _pingResponses.Clear();
            }
            var destination = new TriaLinkEndPoint(address, Port.Dsp, EndPoint);
            var packet = new PingIPTunnelRequest(Source, destination, subnet);
            if (Trace)
            {
                Talk(packet, $"please report resources for subnet {subnet}", true);
            }
            try
            {
                Send(packet);
            }
            catch (FifoException ex)
            {
                // Unlike the receive path, a failed send here reaches the caller, wrapped in a
                // TriaLinkException.
                throw new TriaLinkException("Failed to send a ping packet.", ex);
            }

            var timeout = Melbenex.Properties.Settings.Instance.StationBootResponseWait;
            // Clamping keeps a negative setting from reaching Task.Delay, where -1 would wait
            // forever and other negative values throw.
            var finalTimeout = Math.Max(0, timeout);
            await Task.Delay(finalTimeout).ConfigureAwait(false);

            // ToList materialises the iterator once, so hosts are created and the response list is
            // cleared exactly once per ping.
            return ExtractResponses().ToList();
        }

        /// <summary>
        /// Broadcasts a request to all TriaLink devices to discover IP tunnels.
        /// </summary>
        /// <returns>
        /// A collection of IP tunnel end points.
        /// </returns>
        /// <remarks>
        /// Each device replies within <see cref="Melbenex.Properties.Settings.StationBootResponseWait"/>.
        /// </remarks>
        internal Task<IEnumerable<IPTunnelEndPoint>> PingAllAsync(IPAddress subnet) => PingAsync(255, subnet);

        #endregion

        #region Request / Response Methods

        /// <summary>
        /// When set, packets are enqueued one by one through Packet.Enqueue instead of in a single
        /// batched FIFO call.
        /// </summary>
        internal static bool DisableMassEnqueue { get; set; }

        internal void Send(Packet packet)
        {
            packet.Enqueue(_txFifo);
        }

        internal void Send(Packet[] packets, int length)
        {
            if (DisableMassEnqueue)
            {
                for (int i = 0; i < length; i++)
                {
                    Send(packets[i]);
                }
                return;
            }
            // Only the first length entries of packets are sent. The raw words of each packet are
            // logged when verbose, and the whole batch goes to the FIFO in one Enqueue call.
            var packetData = new TamValue32[length][];
            for (int i = 0; i < length; i++)
            {
                var data = packets[i].GetRawData();
                packetData[i] = data;
                Packet.LogTxIfVerbose(data, EndPoint);
            }
            _txFifo.Enqueue(packetData, length);
        }

        /// <summary>
        /// Helper method that sends a packet, awaits the specified <paramref name="task"/> and applies a timeout.
        /// </summary>
        internal Task<TResult> RoundTrip<TResult>(Packet packet, Task<TResult> task)
        {
            // Because the task already exists when the packet is sent, even a fast response
            // completes it. A FifoException from Send propagates before any waiting starts.
            Send(packet);
            return Wait(task);
        }

        internal void RegisterConnectionSetupSession(ConnectionSetupKey key, ConnectionSetupSession session)
        {
            lock (_connectionSetupSessions)
            {
                // Dictionary.Add throws ArgumentException when a session with the same key is
                // already registered.
                _connectionSetupSessions.Add(key, session);
            }
        }

        internal void UnregisterConnectionSetupSession(ConnectionSetupKey key)
        {
            lock (_connectionSetupSessions)
            {
                // Removing a key that is not present does nothing.
                _connectionSetupSessions.Remove(key);
            }
        }

        internal void RegisterConnection(ConnectionKey connectionKey, IPTunnelConnection connection)
        {
            lock (_connections)
            {
                // A second registration under the same source and id throws ArgumentException
                // instead of replacing the existing connection.
                _connections.Add(connectionKey, connection);
            }
        }

        internal void UnregisterConnection(ConnectionKey connectionKey)
        {
            lock (_connections)
            {
                _connections.Remove(connectionKey);
            }
        }

        internal Task<TResult> Wait<TResult>(Task<TResult> task)
        {
            // Every wait applies the timeout that was passed to the constructor.
            return task.TimeoutAfter(_timeout);
        }
        #endregion
    }
}
