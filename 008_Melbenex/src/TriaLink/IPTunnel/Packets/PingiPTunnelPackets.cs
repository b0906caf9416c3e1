/*
 * Handles the tunnel ping exchange. A ping request carries a subnet address. If the owner manages
 * that subnet, it answers with its fragment size and the ports it offers, TCP 80 and UDP 69.
 * Otherwise it passes null instead of a response. Both directions also report the ping to the
 * protocol, so the protocol can track which sources are reachable.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets {

    sealed partial class PingIPTunnelRequest : IPTunnelPacket {
        #region Service





        public IPAddress Subnet => new IPAddress(((DataPayload)_data[0]).Data);

        /// <summary>
        /// The response payload is sized 2 + 2·n words for n ports. Word 0 holds n and word 1 the
        /// fragment size. From index 2, each port is packed into one word: protocol in bits 24 to
        /// 31, fragment size in bits 16 to 23, and port number in the low 16 bits.
        /// </summary>
        public PingIPTunnelResponse CreateResponse(TriaLinkEndPoint sourceEndPoint, byte maxFragmentSize, params IPTunnelPortProtocol[] availablePorts) {
            if (availablePorts == null) throw new ArgumentNullException(nameof(availablePorts));
            var results = new TamValue32[2 + 2 * availablePorts.Length];
            results[0] = DataPayload.Create((uint)availablePorts.Length);
            results[1] = DataPayload.Create(maxFragmentSize);
            {
                var index = 2;
                foreach (var availablePort in availablePorts)
                    results[index++] = DataPayload.Create((uint)((((byte)availablePort.Protocol << 8) | maxFragmentSize) << 16 | (ushort)availablePort.Port));
            }
            return new PingIPTunnelResponse(this, sourceEndPoint, results);
        }

        public override void Process(IPTunneling protocol) {
            if (protocol == null) throw new ArgumentNullException(nameof(protocol));

            var owner = this.GetOwner(protocol);

            protocol.IPTunnelRequest(Source);

            // The protocol is notified of the request whether or not the subnet matches. Only a
            // managed subnet gets a port list back.
            owner.SendPacket(owner.IsManagingAddress(Subnet) ? CreateResponse(owner.EndPoint, IPTunnelHost.DefaultFragmentSize, new IPTunnelPortProtocol(IPTunnelProtocol.Tcp, 80), new IPTunnelPortProtocol(IPTunnelProtocol.Udp, 69)) : null, Source);
        }
        #endregion
    }

    sealed partial class PingIPTunnelResponse : IPTunnelPacket {

        /// <summary>
        /// Reads the words after the first two. Each accepted word gives a protocol from bits 16 to
        /// 23 and a port from the low 16 bits.
        /// </summary>
        public IEnumerable<IPTunnelPortProtocol> AvailablePorts {
            get {
                var words = CreatePayloadView(2, Data.Length - 2);
                if (words != null)
                    foreach (TamValue32 word in words) {
                        var value = ((DataPayload)word).Data;
                        // Only words of at most 2 or above 0xFFFF are yielded; all other values
                        // are skipped.
                        if (value <= 2U || value > 0xffffU) {
                            yield return new IPTunnelPortProtocol((IPTunnelProtocol)((value & 0xff0000) >> 16), (ushort)(value & 0xffff));
                            }
                        }
            }
        }
        public override void Process(IPTunneling protocol) {
            if (protocol == null) throw new ArgumentNullException(nameof(protocol));

            var owner = this.GetOwner(protocol);

            protocol.IPTunnelResponse(Source);

            owner.SendPacket(null, Source);
        }

    }
}
