/*
 * Reaches TriaLink responders over IP in one of two ways: by broadcasting on every IPv4 address of
 * an interface (Discover) or by a reliable handshake with one host (Create). Both pass the
 * responder's name, address and round-trip time to a caller-supplied factory. ExamineSocketFailure
 * turns socket failures into TriaLinkAdapterException messages after first pinging the remote end,
 * and DetectDisappearance records a slowness reason. The adapter serves as its own single link,
 * and Role changes only through Reset.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Threading;
using Melbenex.Units;

namespace Melbenex.TriaLink.Adapter.Net {
    public abstract partial class TriaLinkNetAdapter : ITriaLinkAdapter, IDisposable {
        public abstract int DefaultTimeout { get;
        }

        public void Dispose() {
            Dispose(true);
        }

        /// <summary>
        /// Null while _network is unset; HostName instead gives the whole end point as text, port
        /// included.
        /// </summary>
        internal System.Net.IPAddress Address {
            get {
                CheckDisposed();
                return _network == null ? null : _network.EndPoint.Address;
            }
        }

        public string HostName {
            get {
                CheckDisposed();
                return _network == null ? null : _network.EndPoint.ToString();
            }
        }

        /// <summary>
        /// Picks a message by probing in this order: an empty remote address, the broadcast
        /// address, a failed ping, access denied, the listed Winsock codes, and then the ICMP type
        /// and code read from NativeErrorCode. The ping is waited for through Result, so this call
        /// blocks. With no match the socket's own message is kept, and any exception thrown while
        /// probing is wrapped under that message instead.
        /// </summary>
        protected static TriaLinkAdapterException ExamineSocketFailure(NetworkChannel channel, SocketException ex) {
            var headline = ex.Message;
            try {
                var remoteEndPoint = channel.RemoteEndPoint;
                var remoteAddress = remoteEndPoint.Address;
                if (remoteAddress.IsNull()) {
                    return new TriaLinkAdapterException(Resources.ConnectedEmptyAddress, ex);
                }
                if (remoteAddress == IPAddress.Broadcast)
                    return new TriaLinkAdapterException(Resources.InternalError); //should not happen...
                // A failed ping takes precedence over every error code below, whatever the socket
                // reported.
                if (!channel.PingAsync().Result)
                    return new TriaLinkAdapterException(Resources.TargetNotReachableTemplate.Format(remoteAddress), ex);
                // TriaNet disappearance may cause the socket to fail.
                if (ex.ErrorCode == 10013) // WSAEACCES
                    return new TriaLinkAdapterException(Resources.NetworkBlockedTemplate.Format(remoteAddress), ex);
                try {
                    // http://www.rfc-base.org/txt/rfc-792.txt
                    switch (ex.ErrorCode) {
                        case 10050: // WSAENETDOWN
                            return new TriaLinkAdapterException(Resources.NetworkIsDownTemplate.Format(remoteAddress, remoteEndPoint.Port), ex);
                        case 10051: // WSAENETUNREACH
                            return new TriaLinkAdapterException(Resources.NetworkIsUnreachableTemplate.Format(remoteAddress, remoteEndPoint.Port), ex);
                        case 10052: // WSAENETRESET
                            return new TriaLinkAdapterException(Resources.NetworkDroppedPacketTemplate.Format(remoteAddress, remoteEndPoint.Port), ex);
                        case 10060: // WSAETIMEDOUT
                            return new TriaLinkAdapterException(Resources.NetworkConnectionTimeoutTemplate.Format(remoteAddress, remoteEndPoint.Port), ex);
                        case 10061: // WSAECONNREFUSED
                            return new TriaLinkAdapterException(Resources.TargetNotRespondingTemplate.Format(remoteAddress), ex);
                        case 10065: // WSAEHOSTUNREACH
                            return new TriaLinkAdapterException(Resources.TargetHostUnreachableTemplate.Format(remoteAddress, remoteEndPoint.Port), ex);
                        case 11001: // WSAHOST_NOT_FOUND
                            return new TriaLinkAdapterException(Resources.TargetHostNotFoundTemplate.Format(remoteAddress, remoteEndPoint.Port), ex);
                    }
                    var internalIcmp = HostedIcmpMessage.Read(ex.NativeErrorCode);
                    // Types 8 and 0 with code 0 fall through to the generic message; any other
                    // type, or any nonzero code, is reported with both numbers.
                    if (internalIcmp.TypeOfService != 8 && internalIcmp.TypeOfService != 0 || internalIcmp.CodingOfService != 0)
                        return new TriaLinkAdapterException(Resources.HostedIcmpResponseTemplate.Format(internalIcmp.TypeOfService, internalIcmp.CodingOfService), ex);
                } catch (IOException ex1) {
                    // Only an IOException from the ICMP decoding gets this message; other
                    // exceptions reach the outer catch.
                    return new TriaLinkAdapterException(Resources.NetworkUnknownErrorTemplate.Format(ex.NativeErrorCode.ToString(formatUnicastAddress), ex.ErrorCode, ex1.Message), ex);
                }
            } catch (Exception ex2) {
                return new TriaLinkAdapterException(headline, ex2);
            }
            return new TriaLinkAdapterException(headline, ex);
        }

        /// <summary>
        /// Returns false only for ErrorCode 10013 with a NativeErrorCode other than 10051; every
        /// other failure counts as a disappearance. SlownessReason is updated for 10013 with 10051,
        /// for 10060 and for 11001, and left unchanged for any other code. Its messages name the
        /// broadcast address and DefaultPort rather than a specific remote end.
        /// </summary>
        internal bool DetectDisappearance(SocketException ex) {
            if (ex.ErrorCode == 10013 /* access denied */) {
                switch (ex.NativeErrorCode) {
                    case 10051:
                        _slownessReason = Resources.NetworkIsUnreachableTemplate.Format(IPAddress.Broadcast, DefaultPort);
                        return true;
                    default:
                        return false;
                }
            } else if (ex.ErrorCode == 10060)
                _slownessReason = Resources.NetworkConnectionTimeoutTemplate.Format(IPAddress.Broadcast, DefaultPort);
            else if (ex.ErrorCode == 11001)
                // offline case
                _slownessReason = Resources.NetworkUnknownErrorTemplate.Format(ex.NativeErrorCode.ToString(formatUnicastAddress), ex.ErrorCode, ex.Message);
            return true;
        }

        /// <summary>
        /// Starts one broadcast channel per non-loopback IPv4 unicast address of nic. Each channel
        /// goes to startCallback together with a function that queues a reply description. The
        /// method then waits a fixed time rather than until replies stop. A
        /// TriaLinkAdapterException from a channel is added to exceptions and traced, while
        /// SocketException and InvalidOperationException are swallowed silently. Known hosts come
        /// first in the result, followed by newly found addresses.
        /// </summary>
        protected static IEnumerable<TResult> Discover<TResult>(
            Action<NetworkChannel, Action<string>> startCallback,
            IProducerConsumerCollection<TriaLinkAdapterException> exceptions,
            NetworkInterface nic,
            IEnumerable<TriaLinkNetAdapter> knownHosts,
            int remoteDiscoveryPort,
            int timeout,
            Func<string, IPAddress, int, TResult> factory) {
            var knownAddresses = knownHosts.Select(h => h.Address).ToArray();
            var responses = new ConcurrentQueue<Tuple<IPAddress, string, IPAddress, int>>();
            var watch = Stopwatch.StartNew();

            var channels = NetworkChannel.CreateBroadcast(nic, remoteDiscoveryPort);
            using (Parallel.StartMany(channels, channel => {
                try {
                    channel.EnsureStarted();
                    startCallback(channel, description => {
                        // Measured from the start of Discover, not from this channel's send, so it
                        // also covers channel start-up.
                        var roundTripTime = watch.Elapsed.TotalMilliseconds.ToInt32();
                        var response = GetResponse(description, roundTripTime);
                        Debug.Assert(response.Item1 != null);
                        // Responses are added from several channel callbacks into a concurrent queue.
                        responses.Enqueue(response);
                    });
                } catch (TriaLinkAdapterException ex) {
                    exceptions.TryAdd(ex);
                    Trace.TraceError("Remoting failed: {0}.", ex);
                    return false;
                } catch (SocketException) {
                    return false;
                } catch (InvalidOperationException) {
                    return false;
                }
                return true;
            })) {
                // Without known hosts the wait grows by PingPongTimeout. An STA thread pumps
                // messages in two halves, and integer division drops the remainder, so a 1001 ms
                // wait becomes 500 + 500 ms.
                var actualTimeout = knownHosts.Any() ? timeout : timeout + PingPongTimeout;
                if (Thread.CurrentThread.IsStaThread()) {
                    // Do not block the UI thread here.
                    UIInvoker.WaitForMessages(actualTimeout / 2);
                    UIInvoker.WaitForMessages(actualTimeout / 2);
                } else {
                    Thread.Sleep(actualTimeout);
                }
            }

            // Select only those responses that have passed the hand shake.
            Func<TriaLinkNetAdapter, IPAddress> getIPAddress = networkAdapter => networkAdapter.Address;
            // Known hosts whose link has no serial number are skipped. Each remaining host takes
            // the first reply whose reported address (Item3) equals its Address. Without a reply,
            // a started host is still listed under its HostName with round-trip time 0, and a host
            // that is not started yields default, which the final Where removes.
            var sortedKnownHosts = Enumerable.Empty<TResult>();
            if (knownAddresses.Length > 0)
                sortedKnownHosts = (from networkAdapter in knownHosts
                                    where networkAdapter.Link.GetSerialNumber() != null
                                    let iPAddress = getIPAddress(networkAdapter)
                                    let response = responses.FirstOrDefault(q => q.Item3.Equals(iPAddress))
                                    select response == null
                                        ? networkAdapter.IsStarted ? factory(networkAdapter.HostName, iPAddress, 0) : default
                                        : factory(response.Item2, response.Item3, response.Item4)).Eject();
            // Replies for addresses not among the known hosts follow, in queue order.
            return sortedKnownHosts.Concat((from response in responses
                                            where !knownAddresses.Contains(response.Item3)
                                            select factory(response.Item2, response.Item3, response.Item4)).Eject()).Where(r => !Equals(r, default(TResult)));

            // Expects a host name and an IP address separated by a single space or tab. Split
            // keeps empty tokens, so two separators in a row leave an empty second token and
            // IPAddress.Parse throws. The name's first IPv4 DNS entry becomes Item1, the name
            // Item2, the reported address Item3 and the round-trip time Item4.
            Tuple<IPAddress, string, IPAddress, int> GetResponse(string description, int roundTripTime) {
                var answer = description.Trim().Split(new[] { '\x20', '\x09' });
                var host = Dns.GetHostEntry(answer[0]);
                var responderAddress = host.AddressList.FirstOrDefault(address => address.AddressFamily == AddressFamily.InterNetwork);
                Debug.Assert(responderAddress != null);
                return Tuple.Create(responderAddress, answer[0], IPAddress.Parse(answer[1]), roundTripTime);
            }
        }

        /// <summary>
        /// Handshakes with one host over a reliable channel. A literal address is used as is;
        /// otherwise the first IPv4 DNS entry is taken, with ArgumentException if there is none.
        /// The stopwatch starts before the channel is created and started, so the round-trip time
        /// includes connection set-up. No reply within timeout milliseconds throws
        /// TimeoutException, and factory receives the caller's hostOrAddress text unchanged.
        /// </summary>
        protected static TResult Create<TResult>(string hostOrAddress, int txAsyDiscoveryRemotePort, Action<NetworkChannel, Action<string>> startCallback, int timeout, Func<string, IPAddress, int, TResult> factory) {
            if (factory == null) throw new ArgumentNullException(nameof(factory));
            IPAddress responderAddress;
            if (!IPAddress.TryParse(hostOrAddress, out responderAddress)) {
                var host = Dns.GetHostEntry(hostOrAddress);
                responderAddress = host.AddressList.FirstOrDefault(address => address.AddressFamily == AddressFamily.InterNetwork);
                if (responderAddress == null)
                    throw new ArgumentException("'hostOrAddress' does not provide any IP Address in the IPv4 address family.", nameof(hostOrAddress));
            }

            var roundTripTime = 0;
            var watch = Stopwatch.StartNew();
            var channel = NetworkChannel.CreateReliable(new IPEndPoint(responderAddress, txAsyDiscoveryRemotePort), PingPongTimeout);
            using (var responded = new ManualResetEvent(false)) {
                channel.EnsureStarted();
                // Only the reply's arrival and timing are used; its text is ignored.
                startCallback(channel, description => {
                    roundTripTime = watch.Elapsed.TotalMilliseconds.ToInt32();
                    responded.Set();
                });
                if (!responded.WaitOne(timeout))
                    throw new TimeoutException(Resources.HandshakeTimeoutTemplate.Format(responderAddress));
            }
            return factory(hostOrAddress, responderAddress, roundTripTime);
        }

        /// <summary>
        /// An empty address completes with true without touching the network. Otherwise the
        /// channel's ping decides, and it gives false for the broadcast address or on a
        /// PingException.
        /// </summary>
        public Task<bool> PingAsync() {
            CheckDisposed();
            var address1 = _network.EndPoint.Address;
            return address1.IsEmpty() ? Task.FromResult(true) : _channel.PingAsync();
        }

        public event EventHandler Disposed;

        /// <summary>
        /// The adapter is its own only link; Links builds a new one-element array on each call.
        /// </summary>
        public ITriaLink Link => this;
        public IReadOnlyList<ITriaLink> Links => new[] { Link };
        public TriaLinkRole Role { get; private set; }
        public bool CanChangeRole { get; }
        public bool HasSdramFifo { get; }
        public ISdramTxFifo SdramFifo { get; }
        public bool SupportsTime { get; }
        public Timestamp CurrentTime { get; }

        string ITriaLinkAdapter.Name => PhysicalLayer.ToString();
        string ITriaLinkAdapter.Description => HostName;
        object ITriaLinkAdapter.Site => Address;
        public DataLinkLayers PhysicalLayer { get; }
        public bool IsHosted { get; }
        public string SlownessReason => _slownessReason;

        /// <summary>
        /// Only stores the role; Reset() with no argument picks TriaLinkRole.Synchronous.
        /// </summary>
        public void Reset(TriaLinkRole role) {
            Role = role;
        }

        public void Reset() {
            Reset(TriaLinkRole.Synchronous);
        }

        /// <summary>
        /// Marked obsolete with error set, so any use fails to compile; the attribute points
        /// callers to the Link.
        /// </summary>
        [Obsolete("Get the property from the Link.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TimestampSource TimestampSourcePriority { get; }
        [Obsolete("Get the property from the Link.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool LocalBusAccessIsCpuBound { get; }
    }
}
