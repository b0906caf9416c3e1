using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using Melbenex.Diagnostics;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Net;

namespace Melbenex.PalBus {

    /// <summary>
    /// A PALbus adapter reached over Ethernet. Hosts are found by a broadcast to the discovery
    /// port; each host that answers with the discovery magic word becomes an adapter.
    /// </summary>
    internal sealed class PalBusNetAdapter : TriaLinkNetAdapter {

        const int RemoteDiscoveryPort = 47203;
        const int AsyRemotePort = 47202;
        const int IsoRemotePort = 47301;
        const int ConfiguredDefaultTimeout = 1900;

        const string DiscoveryMagicWord = "MelbenexDiscovery:";

        PalBusNetAdapter(string hostName, IPAddress remoteAddress, int roundtripTimeMs)
            : base(hostName, remoteAddress, AsyRemotePort, IsoRemotePort, roundtripTimeMs, CreateLink) {
        }

        static PalBusNetAdapter Create(string hostName, IPAddress remoteAddress, int roundtripTimeMs)
            => new PalBusNetAdapter(hostName, remoteAddress, roundtripTimeMs);

        static ITriaLink CreateLink(TriaLinkNetAdapter adapter, TriaLinkFifos fifos) => PalBusTriaLink.Create(adapter, fifos);

        static void BeginDiscover(NetworkChannel channel, Action<string> callback) {
            try {
                channel.EnsureStarted();
            } catch (System.Net.Sockets.SocketException ex) {
                throw ExamineSocketFailure(channel, ex);
            } catch (FifoException ex) {
                throw new TriaLinkAdapterException("Failed to request the identification of a remote host.", ex);
            }
            try {
                // A single zero byte asks the hosts listening on the discovery port to identify.
                channel.Send(new byte[1]);
            } catch (Exception ex) when (ex is System.Net.Sockets.SocketException || ex is FifoException) {
                throw new TriaLinkAdapterException($"Failed to send discovery byte to {channel.RemoteEndPoint}.", ex);
            }
            var rxBuf = new byte[1472];
            NetworkChannel.ReceivedCallback onReceived = null;
            onReceived = byteCount => {
                var lines = Encoding.UTF8.GetString(rxBuf, 0, byteCount).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Only hosts that answer with the magic word followed by a PALbus description count.
                if (lines.Length > 1 && lines[0] == DiscoveryMagicWord && lines.Skip(1).Any(line => line.IndexOf("PAL", StringComparison.OrdinalIgnoreCase) >= 0))
                    callback(string.Join(", ", lines.Skip(1)));
                channel.ReceiveAsync(rxBuf, onReceived);
            };
            channel.ReceiveAsync(rxBuf, onReceived);
        }

        /// <summary>
        /// Finds the PALbus hosts in the network of <paramref name="nic"/>, or of all interfaces.
        /// </summary>
        public static IEnumerable<TriaLinkNetAdapter> Discover(DataLinkLayers layers, IProducerConsumerCollection<TriaLinkAdapterException> exceptions, NetworkInterface? nic) {
            if ((layers & DataLinkLayers.PalBus) == 0)
                return Array.Empty<TriaLinkNetAdapter>();
            return Discover(BeginDiscover, exceptions, nic, Array.Empty<TriaLinkNetAdapter>(), RemoteDiscoveryPort, ConfiguredDefaultTimeout, Create);
        }

        /// <summary>
        /// Connects to the PALbus host <paramref name="hostOrAddress"/>.
        /// </summary>
        public static PalBusNetAdapter Create(string hostOrAddress)
            => Create(hostOrAddress, RemoteDiscoveryPort, BeginDiscover, ConfiguredDefaultTimeout, Create);

        public override int DefaultTimeout => ConfiguredDefaultTimeout;
    }
}
