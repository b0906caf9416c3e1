using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using Melbenex.Diagnostics;

namespace Melbenex.TriaLink.Adapter.Net {
    /// <summary>A TriaLink-Adapter over a TCP/IP connection.</summary>
    /// <remarks>
    /// Accompanies <see cref="TriaLinkNetAdapter"/> with the specific detail on how to connect.
    /// </remarks>
    internal sealed class TsdNetAdapter : TriaLinkNetAdapter {
        /// <summary>The remote port that is used during detection.</summary>
        private const int RemoteDiscoveryPort = 47203;

        /// <summary>The remote port that is used for asynchronous communication.</summary>
        private const int AsyRemotePort = 47202;

        /// <summary>The remote port that is used for isochronous communication.</summary>
        private const int IsoRemotePort = 47301;

        /// <summary>The configured interval of the default tria-link timeout.</summary>
        private static readonly int ConfiguredDefaultTimeout = Math.Max(500, (int)Usb.Properties.Settings.Instance.MaxTcpRoundTrip.TotalMilliseconds);

        private TsdNetAdapter(string hostName, IPAddress remoteAddress, int roundtripTimeMs)
            : base(hostName, remoteAddress, AsyRemotePort, IsoRemotePort, roundtripTimeMs, CreateLink) {
        }

        private static TsdNetAdapter Create(string hostName, IPAddress remoteAddress, int roundtripTimeMs) =>
            new TsdNetAdapter(hostName, remoteAddress, roundtripTimeMs);

        /// <summary>The scanning magic sequence.</summary>
        private const string DiscoveryMagicWord = "MelbenexDiscovery:";

        /// <summary>Requests an identification from a Tria-Link host.</summary>
        /// <param name="channel">The connection to the adapter.</param>
        /// <param name="callback">The way to report the identification.</param>
        /// <remarks>Waits until an answer is received and calls back.</remarks>
        private static void BeginDiscover(NetworkChannel channel, Action<string> callback) {
            // Socket failures are translated with endpoint context; FIFO failures are wrapped.
            try {
                channel.EnsureStarted();
            }
            catch (SocketException socketException) {
                throw ExamineSocketFailure(channel, socketException);
            }
            catch (FifoException fifoException) {
                throw new TriaLinkAdapterException("Failed to request the identification of a remote host.", fifoException);
            }
            Log.Talk(TraceEventType.Verbose, FormattableString.Invariant($"Send discovery byte to {channel.RemoteEndPoint}."));
            try {
                // A single zero byte asks the remote host to identify itself.
                channel.Send(new byte[1]);
            }
            catch (Exception sendException) when (sendException is SocketException || sendException is FifoException) {
                // The inner exception is not attached here, unlike the start failure above.
                throw new TriaLinkAdapterException(FormattableString.Invariant($"Failed to send discovery byte to {channel.RemoteEndPoint}."));
            }
            // A single UDP packet shall not exceed the maximum ethernet payload except the IP header.
            var rxBuf = new byte[1472];
            // Re-arms the receive after every datagram, including garbage, so one bad packet does
            // not stop listening for further hosts.
            void OnReceived(int byteCount) {
                var address = channel.RemoteEndPoint.Address;
                string message;
                try {
                    message = Encoding.UTF8.GetString(rxBuf, 0, byteCount);
                }
                catch (ArgumentException) {
                    Log.Warn(FormattableString.Invariant($"Got garbage from discovery port at {address}."));
                    return;
                }
                // A valid reply is lines separated by CRLF: the magic word, then identification
                // fields that are joined with ", ". For example, "MelbenexDiscovery:\r\nA\r\nB"
                // yields "A, B".
                var words = message.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length < 1) {
                    Log.Warn(FormattableString.Invariant($"Got empty string from discovery port at {address}."));
                }
                else if (words[0] != DiscoveryMagicWord) {
                    Log.Warn(FormattableString.Invariant($"Got garbage {message} from discovery port at {address}."));
                }
                else {
                    callback.Invoke(string.Join(", ", words.Skip(1)));
                }
                channel.ReceiveAsync(rxBuf, OnReceived);
            }
            channel.ReceiveAsync(rxBuf, OnReceived);
        }

        /// <summary>Discovers a Tria-Link host.</summary>
        /// <param name="exceptions">The place to stash exceptions occuring in background scanning for later mass inspection.</param>
        /// <param name="nic">The NetworkInterface over that to communicate.</param>
        /// <param name="knownHosts">Hosts to exclude from scan.</param>
        /// <remarks>
        /// The operation blocks for a bounded time until the host is identified.
        /// </remarks>
        /// <returns>The adapter addresses.</returns>
        public static IEnumerable<TsdNetAdapter> Discover(IProducerConsumerCollection<TriaLinkAdapterException> exceptions, NetworkInterface nic, IEnumerable<TriaLinkNetAdapter> knownHosts) => Discover<TsdNetAdapter>(BeginDiscover, exceptions, nic, knownHosts, RemoteDiscoveryPort, ConfiguredDefaultTimeout, Create);

        /// <summary>Discovers a Tria-Link host.</summary>
        /// <param name="hostOrAddress">The IP address or host name.</param>
        /// <remarks>
        /// The operation blocks for a bounded time until the host has been answered.
        /// </remarks>
        /// <returns>The adapter.</returns>
        public static TsdNetAdapter Create(string hostOrAddress) => Create<TsdNetAdapter>(hostOrAddress, RemoteDiscoveryPort, BeginDiscover, ConfiguredDefaultTimeout, Create);

        /// <summary>
        /// Returns a <see cref="ITriaLinkAdapter"/> for each usable network interface card in existance.
        /// </summary>
        /// <param name="host">The object used as a host for the discovery.</param>
        /// <param name="failures">A collection the method uses to record exceptions it encounters without throwing.</param>
        public static ITriaLinkAdapter[] FindTriaLinkAdapters(System.ComponentModel.IContainer host, IList<TriaLinkAdapterException> failures) {
            // A failure to enumerate cards is recorded and yields an empty array rather than
            // throwing.
            NetworkInterface[] nics;
            try {
                nics = NetworkInterface.GetAllNetworkInterfaces();
            }
            catch (NetworkInformationException e) {
                failures.Add(new TriaLinkAdapterException("Failed to create broadcast channels.", e));
                return Array.Empty<ITriaLinkAdapter>();
            }

            // Only interfaces the channel supports get an adapter; each one is wrapped without
            // discovering hosts yet.
            return nics.Where(NetworkChannel.IsSupportedInterface).Select(NetworkInterfaceAdapter.Create).ToArray();
        }
        private sealed class TsdNetLink : TsdLink {
            public TsdNetLink(ITriaLinkAdapter adapter, TriaLinkFifos fifos) :
                base(adapter, fifos) {
            }

            /// <summary>
            /// Network links allow four global sessions.
            /// </summary>
            public override int GlobalSessionThreshold => 4;

            public override string Name => ((TriaLinkNetAdapter)Adapter).HostName;

            /// <summary>
            /// Created without the USB flag, so bridge mode is probed over the network.
            /// </summary>
            public override BootManager CreateBootManager(ITriaLinkBootProtocol protocol) =>
                new TsdBootManager(protocol);
        }

        private static ITriaLink CreateLink(TriaLinkNetAdapter adapter, TriaLinkFifos fifos) {
            return new TsdNetLink(adapter, fifos);
        }

        /// <summary>
        /// At least 500 ms, since the configured maximum TCP round trip is raised to that floor.
        /// </summary>
        public override int DefaultTimeout => ConfiguredDefaultTimeout;
    }
}
