/*
 * Carries one fragment of tunneled TCP data, at most 24 bytes, with the byte count in the shared
 * error/length field of word 1. GetData copies the payload into a byte buffer, and Process passes
 * the packet to the matching TCP tunnel, or answers with a close packet when no tunnel matches.
 */
using System;
using System.Diagnostics;
using System.Net;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets {

    /// <summary>
    /// Contains data in TriaLink format.
    /// </summary>
    sealed partial class DataIPTunnelPacket : IPTunnelPacket {

        /// <summary>
        /// Writes the payload into buffer at offset, four bytes per 32-bit word, lowest byte first,
        /// so the word 0x11223344 becomes 44 33 22 11. The first eight bytes come from the low and
        /// high halves of Word0, and later words from Data[2] to Data[5]. The return value is
        /// Length + 4: 0 for an empty packet, 8 for Length 4, and so on up to 24. The buffer must
        /// have room from offset onward.
        /// </summary>
        internal byte GetData(byte[] buffer, int offset) {
            var length = Length;
            if (length == 0) return 0;
            Debug.Assert(length % 4 == 0);
            var word0 = TamValue32.Low(Word0);
            buffer[offset] = (byte)word0;
            buffer[offset + 1] = (byte)(word0 >> 8);
            buffer[offset + 2] = (byte)(word0 >> 16);
            buffer[offset + 3] = (byte)(word0 >> 24);
            offset += 4;
            var word1 = TamValue32.High(Word0);
            buffer[offset] = (byte)word1;
            buffer[offset + 1] = (byte)(word1 >> 8);
            buffer[offset + 2] = (byte)(word1 >> 16);
            buffer[offset + 3] = (byte)(word1 >> 24);
            offset += 4;
            // Each step stops as soon as the byte count Length requires has been written; a Length
            // above 16 writes all six words.
            if (length == 4) return 8;

            { var word2 = Data[2];
              buffer[offset] = (byte)word2;
              buffer[offset + 1] = (byte)(word2 >> 8);
              buffer[offset + 2] = (byte)(word2 >> 16);
              buffer[offset + 3] = (byte)(word2 >> 24);
              offset += 4; }

            if (length == 8) return 12;

            { var word3 = Data[3];
              buffer[offset] = (byte)word3;
              buffer[offset + 1] = (byte)(word3 >> 8);
              buffer[offset + 2] = (byte)(word3 >> 16);
              buffer[offset + 3] = (byte)(word3 >> 24);
              offset += 4; }

            if (length == 12) return 16;

            { var word4 = Data[4];
                buffer[offset] = (byte)word4;
                buffer[offset + 1] = (byte)(word4 >> 8);
                buffer[offset + 2] = (byte)(word4 >> 16);
                buffer[offset + 3] = (byte)(word4 >> 24);
                offset += 4; }

            if (length == 16) return 20;

            { var word5 = Data[5];
                buffer[offset] = (byte)word5;
                buffer[offset + 1] = (byte)(word5 >> 8);
                buffer[offset + 2] = (byte)(word5 >> 16);
                buffer[offset + 3] = (byte)(word5 >> 24); }

            return 24;
        }

        public bool IsEnd => IPCommand == Command.End;

        public DataIPTunnelPacket CreateResponse(TriaLinkEndPoint source, IPTunnelError error = IPTunnelError.None)
            => new DataIPTunnelPacket(this, source, error: error);

        /// <summary>
        /// Without a matching TCP tunnel, the source gets a close packet with the request error.
        /// Otherwise the command, error, fragment and frame are queued on the tunnel together with
        /// the packet, for the tunnel to reassemble.
        /// </summary>
        public override void Process(IPTunneling protocol) {
            if (protocol == null) throw new ArgumentNullException(nameof(protocol));
            var owner = this.GetOwner(protocol);
            var error = this.GetRequestError(owner, out var tcpTunnel);
            if (tcpTunnel == null) {
                owner.SendPacket(new CloseIPTunnelPacket(owner.EndPoint, Source, error), Source);
            } else {
                tcpTunnel.Enqueue(IPCommand, error, Fragment, Frame, this);
            }
        }
    }
}
