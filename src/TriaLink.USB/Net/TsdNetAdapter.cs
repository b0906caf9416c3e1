using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using Melbenex.TriaLink.Adapter.Net.Properties;

namespace Melbenex.TriaLink.Adapter.Net {

    /// <summary>
    /// Encapsulates a TCP connection link with Melbenex Serial Protocol.
    /// </summary>
    internal sealed class TsdNetAdapter : TriaLinkNetAdapter {

        /// <summary>Encapsulates a Ethernet-2 data link with Melbenex Serial Protocol.</summary>
        sealed class TsdNetLink : TsdLink {

            public TsdNetLink(ITriaLinkAdapter adapter, TriaLinkFifos fifos)
                : base(adapter, fifos) {
            }

            public override int GlobalSessionThreshold => 4;

            public override string Name => ((TriaLinkNetAdapter) Adapter).HostName;

            public override DataLinkLayers DataLinkLayer => DataLinkLayers.Network;

            public override BootManager CreateBootManager(ITriaLinkBootProtocol protocol) {
                return new TsdBootManager(protocol, false);
            }

        }

        TsdNetAdapter(string hostName, IPAddress remoteAddress, int roundtripTimeMs)
            : base(hostName, remoteAddress, AsyRemotePort, IsoRemotePort, roundtripTimeMs, CreateLink) {

        }

        /// <summary>
        /// Values from the settings below 500 ms are raised to 500 ms.
        /// </summary>
        internal static readonly int ConfiguredDefaultTimeout = Math.Max(500, (int)Settings.Instance.MaxTcpRoundTrip.TotalMilliseconds);

        /// <summary>
        /// <para>
        /// Creates a <see cref="TsdNetAdapter"/> for a remote host with the given IP address.
        /// </para>
        /// </summary>
        /// <param name="hostName">The host name.</param>
        /// <param name="remoteAddress">The IP address of the remote host.</param>
        /// <param name="roundtripTimeMs">The roundtrip time in milliseconds.</param>
        /// <returns>A <see cref="TsdNetAdapter"/>.</returns>
        static TsdNetAdapter Create(string hostName, IPAddress remoteAddress, int roundtripTimeMs) {
            return new TsdNetAdapter(hostName, remoteAddress, roundtripTimeMs);
        }

        const int RemoteDiscoveryPort = 47203;
        /// <summary>
        /// The remote port at which TriaLink ASY devices listen.
        /// </summary>
        const int AsyRemotePort = 47202;
        /// <summary>
        /// The remote port at which TriaLink ISO devices listen.
        /// </summary>
        const int IsoRemotePort = 47301;

        /// <summary>
        /// The first line of a valid answer from the discovery port.
        /// </summary>
        const string DiscoveryMagicWord = "MelbenexDiscovery:";

        /// <summary>
        /// The synchronous callback required to initiate a host discovery for a specified channel.
        /// </summary>
        /// <param name="channel">The channel to start and use.</param>
        /// <param name="callback">The callback to invoke when the channel has received a valid message.</param>
        static void BeginDiscover(NetworkChannel channel, Action<string> callback) {
            // starting to listen. If this fails, dispose completely.
            try {
                channel.EnsureStarted();
            } catch (System.Net.Sockets.SocketException ex) {
                throw ExamineSocketFailure(channel, ex);
            } catch (FifoException ex) {
                throw new TriaLinkAdapterException("Failed to request the identification of a remote host.", ex);
            }
            // request the id and protocol version
            try {
                // A single zero byte asks the devices listening on the discovery port to answer
                // with their identification.
                channel.Send(new byte[1]);
            } catch (Exception ex) when (ex is System.Net.Sockets.SocketException || ex is FifoException) {
                // The socket error is not passed on here, only the remote end point is reported.
                throw new TriaLinkAdapterException($"Failed to send discovery byte to {channel.RemoteEndPoint}.");
            }
            // keep asynchronously reading answers from the host, as long as we have access to it.
            // we'll look into the contents later
            var rxBuf = new byte[1472];
            // The delegate is declared first so the lambda can refer to itself and start the next
            // receive.
            NetworkChannel.ReceivedCallback onReceived = null;
            onReceived = byteCount => {
                var remoteAddress = channel.RemoteEndPoint.Address;
                // check hello message: UDP datagrams can miss the beginning
                string datagram;
                try {
                    // Invalid UTF-8 does not throw with the default decoder; the catch covers byte
                    // counts that fall outside the buffer.
                    datagram = Encoding.UTF8.GetString(rxBuf, 0, byteCount);
                } catch (ArgumentException) {
                    Diagnostics.Log.Warn($"Got garbage from discovery port at {remoteAddress}.");
                    return;
                }
                // get lines
                var lines = datagram.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length < 1) {
                    Diagnostics.Log.Warn($"Got empty string from discovery port at {remoteAddress}.");
                } else if (lines[0] != DiscoveryMagicWord) {
                    Diagnostics.Log.Warn($"Got garbage {datagram} from discovery port at {remoteAddress}.");
                } else {
                    // The remaining lines are joined, for example "A\r\nB" becomes "A, B".
                    callback(string.Join(", ", lines.Skip(1)));
                }
                // start listening for another answer
                channel.ReceiveAsync(rxBuf, onReceived);
            };
            channel.ReceiveAsync(rxBuf, onReceived);
        }

        /// <summary>
        /// Discovers all devices connected to the NIC.
        /// </summary>
        /// <param name="exceptions">In case failures occurred, their report.</param>
        /// <param name="nic">The network interface card.</param>
        /// <param name="knownHosts">The known hosts.</param>
        /// <returns>The list of available <see cref="TriaLinkNetAdapter"/>.</returns>
        public static IEnumerable<TsdNetAdapter> Discover(IProducerConsumerCollection<TriaLinkAdapterException> exceptions, NetworkInterface nic, IEnumerable<TriaLinkNetAdapter> knownHosts) {
            return Discover(
                BeginDiscover,
                exceptions,
                nic,
                knownHosts,
                RemoteDiscoveryPort,
                ConfiguredDefaultTimeout,
                Create
            );
        }

        /// <summary>
        /// Tries to create a <see cref="TsdNetAdapter"/> at the specified remote address.
        /// </summary>
        /// <param name="hostOrAddress">The host name or IP address of the host.</param>
        /// <returns>The <see cref="TsdNetAdapter"/>.</returns>
        public static TsdNetAdapter Create(string hostOrAddress) {
            return Create(hostOrAddress, RemoteDiscoveryPort, BeginDiscover, ConfiguredDefaultTimeout, Create);
        }

        /// <summary>
        /// Finds TriaLink adapters that are connected to the network interface cards of this machine.
        /// </summary>
        /// <param name="host">The <see cref="IContainer"/>.</param>
        /// <param name="failures">Failure information is written to this collection.</param>
        /// <returns>An <see cref="Array"/> with the available TriaLink Ethernet adapters on this machine.</returns>
        public static ITriaLinkAdapter[] FindTriaLinkAdapters(IContainer host, IList<TriaLinkAdapterException> failures) {
            NetworkInterface[] nics;
            try {
                nics = NetworkInterface.GetAllNetworkInterfaces();
            } catch (NetworkInformationException ex) {
                failures.Add(new TriaLinkAdapterException("Failed to create broadcast channels.", ex));
                return Array.Empty<ITriaLinkAdapter>();
            }
            return nics
                .Where(NetworkChannel.IsSupportedInterface)
                .Select(NetworkInterfaceAdapter.Create)
                .ToArray();
        }

        static ITriaLink CreateLink(TriaLinkNetAdapter adapter, TriaLinkFifos fifos) {
            return new TsdNetLink(adapter, fifos);
        }

        public override int DefaultTimeout => ConfiguredDefaultTimeout;

    }

}
