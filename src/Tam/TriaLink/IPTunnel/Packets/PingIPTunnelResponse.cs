using System.Collections.Generic;
using Melbenex.TriaLink.IPTunnel;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets {

	/// <summary>
	/// Message to reply to a <see cref="PingIPTunnelRequest"/> if the sub net is matching.
	/// </summary>
	internal sealed class PingIPTunnelResponse : IPTunnelPacket {

		internal PingIPTunnelResponse(TamValue32[] data)
			: base(data) {
		}

		/// <summary>
		/// Constructs the response to <paramref name="request"/>: the largest fragment the host takes
		/// goes into the fragment field, and up to four ports with their protocols into words 2 to 4,
		/// as <see cref="AvailablePorts"/> reads them.
		/// </summary>
		internal PingIPTunnelResponse(PingIPTunnelRequest request, TriaLinkEndPoint sourceEndPoint, byte maxFragmentSize, IPTunnelPortProtocol[] availablePorts)
			: base(request, sourceEndPoint, fragment: maxFragmentSize) {
			uint protocols = 0;
			uint word3 = 0;
			uint word4 = 0;
			for (var i = 0; i < availablePorts.Length && i < 4; i++) {
				var port = availablePorts[i];
				protocols |= ((uint)port.Protocol & 0b11) << (2 * i);
				var number = (uint)port.Port & 0xFFFF;
				if (i < 2)
					word3 |= number << (16 * i);
				else
					word4 |= number << (16 * (i - 2));
			}
			this[2] = protocols;
			this[3] = word3;
			this[4] = word4;
		}

		/// <summary>
		/// Holds up to four ports. Word 2 packs four 2-bit protocols (slot n at bits 2n to 2n+1).
		/// Words 3 and 4 hold the ports, low half first. A port of 0 marks an empty slot and is
		/// skipped, so fewer than four may be returned.
		/// </summary>
		public IEnumerable<IPTunnelPortProtocol> AvailablePorts {
			get {
				// protocols packed into word 2, port numbers into words 3 and 4.
				uint word2 = this[2];
				int portA = (int)this[3] & 0xFFFF;
				if (portA > 0) {
					yield return new IPTunnelPortProtocol((IPTunnelProtocol)(word2 & 0b11), portA);
				}
				const int shift = 2;
				// Unsigned shift, so the upper half comes back as 0..65535 and never negative.
				int portB = unchecked((int)(this[3].AsUInt32 >> 16));
				if (portB > 0) {
					yield return new IPTunnelPortProtocol((IPTunnelProtocol)((word2 >> shift) & 0b11), portB);
				}
				const int shift2 = 4;
				int portC = (int)this[4] & 0xFFFF;
				if (portC > 0) {
					yield return new IPTunnelPortProtocol((IPTunnelProtocol)((word2 >> shift2) & 0b11), portC);
				}
				const int shift3 = 6;
				int portD = unchecked((int)(this[4].AsUInt32 >> 16));
				if (portD > 0) {
					yield return new IPTunnelPortProtocol((IPTunnelProtocol)((word2 >> shift3) & 0b11), portD);
				}
			}
		}

		public override void Process(IPTunneling protocol) => protocol.Process(this);

	}
}
