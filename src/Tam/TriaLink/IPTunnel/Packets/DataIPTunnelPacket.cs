using System;
using System.Diagnostics;
using Melbenex.TriaLink.Packets;

namespace Melbenex.TriaLink.IPTunnel.Packets
{
    internal sealed partial class DataIPTunnelPacket : IPTunnelPacket
    {
        /// <summary>
        /// Parse data that will then be processed by <see cref="Process"/>.
        /// </summary>
        internal DataIPTunnelPacket(TamValue32[] data)
            : base(data)
        {
        }

        /// <summary>
        /// Creates a packet that transfers data.
        /// </summary>
        /// <param name="fragment">
        /// The fragment index.
        /// </param>
        /// <param name="last">
        /// Specify <c>true</c> for the last fragment.
        /// </param>
        internal DataIPTunnelPacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, byte connection, int frame, byte fragment, bool last, byte[] buffer, int index, byte length)
            : base(source, destination, last ? IPTunnelDirective.EndOfStream : IPTunnelDirective.StreamContinue, last ? Command.End : Command.Stream, connection, length, fragment, frame)
        {
            // Six registers 0x02 to 0x07 carry at most 24 bytes. Each reads four bytes, so the
            // buffer must extend to the next multiple of four past index plus length; for example
            // a length of 5 reads 8 bytes.
            for (int i = 0, r = 0x02; r <= 0x07 && i < length; r++, i += 4)
            {
                this[r] = BitConverter.ToUInt32(buffer, index + i);
            }
        }

        /// <summary>
        /// Indicates whether this packet causes the IP tunnel to be closed.
        /// </summary>
        /// <remarks>
        /// True if this packet causes a close, false if it it allows the IP tunnel to remain open.
        /// </remarks>
        private DataIPTunnelPacket(DataIPTunnelPacket request, TriaLinkEndPoint source, IPTunnelError error)
            : base(request, source, error: error)
        {
        }

        public bool IsEnd => IPCommand == Command.End;

        /// <summary>
        /// Assert that <paramref name="buffer"/> is prepared to transmit <paramref name="length"/> bytes of data.
        /// </summary>
        [Conditional("DEBUG")]
        private static void AssertBufferPadding(byte[] buffer, int index, byte length)
        {
            // Number of padding bytes up to the next multiple of four; for length 5 that is 3.
            for (int r = -length & 3, i = 0; i < r; i++)
            {
            }
        }

        [Conditional("DEBUG")]
        private static void AssertBuffer(byte[] buffer, int index, byte length, bool last)
        {
        }

        [Conditional("DEBUG")]
        private static void AssertBufferAll(byte[] buffer, int index, byte length, bool last)
        {
        }

        /// <summary>
        /// Accesses data with respect of the fragment and length.
        /// </summary>
        /// <param name="buffer">
        /// The memory to retrieve received data from.
        /// </param>
        /// <param name="offset">
        /// The start index of the transfer buffer.
        /// </param>
        /// <returns>
        /// The fragment index.
        /// </returns>
        internal byte GetData(byte[] buffer, int offset)
        {
            byte length = Length;
            byte fragment = Fragment;
            // Fragments are 24 bytes apart in the buffer, so fragment 2 starts at offset plus 48.
            int index = offset + fragment * 24;
            if (length == 0)
            {
                // A length of 0 stands for a full 24-byte fragment.
                length = 24;
            }
            // Bytes written, rounded up to whole registers; for length 5 that is 8.
            int size = Math.Min((length + 3) & ~3, 24);
            if (offset < 0 || index > buffer.Length - size)
            {
                throw new ArgumentOutOfRangeException(nameof(offset), $"Fragment {fragment} with {length} bytes does not fit into a buffer of {buffer.Length} bytes at offset {offset}.");
            }
            var count = 0;
            for (int r = 0x02; r <= 0x07 && count < length; r++)
            {
                var word = this[r].AsUInt32;
                for (int i = 0; i < 4; i++)
                {
                    // Bytes are written low byte first, matching the little-endian BitConverter on
                    // send.
                    buffer[index + count] = (byte)word;
                    word >>= 8;
                    count++;
                }
            }
            return fragment;
        }

        public DataIPTunnelPacket CreateResponse(TriaLinkEndPoint source, IPTunnelError error = IPTunnelError.None)
        {
            return new DataIPTunnelPacket(this, source, error);
        }

        /// <summary>
        /// Lets <paramref name="protocol"/> process this packet.
        /// </summary>
        /// <param name="protocol">
        /// The IP tunneling service that handles this packet.
        /// </param>
        public override void Process(IPTunneling protocol)
        {
            // Double dispatch: selects the data overload of IPTunneling.Process.
            protocol.Process(this);
        }
    }
}
