/*
 * Receives asynchronous Tria-Link packets from a USB bulk endpoint and decodes each into eight
 * TamValue32 values. ListenerCore fills the shared Buffer segment with one transfer and raises
 * PacketsReceived. Dequeue then consumes one packet at a time from the front of that segment,
 * while Flush decodes all whole packets and empties it. Start discards whatever arrives during the
 * first 750 ms.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Legacy;

namespace Melbenex.TriaLink.Adapter.Usb
{
    internal sealed class UsbRxAsyFifo : UsbRxFifo
    {
        internal UsbRxAsyFifo(BulkEndPoint endPoint, int bufferSize, ThreadPriority priority) :
            base(endPoint, bufferSize, priority, "asynchronous")
        { }

        void OnPacketsReceivedUponBeginning(object sender, EventArgs args)
        {
            var dumped = ((IRxFifo)sender).Flush();
            Log.Warn("{0}: {1} stale packets dropped", this, dumped.Length);
        }

        protected override void Start()
        {
            // Packets that arrive in the first 750 ms after start are treated as stale: the
            // temporary handler flushes them, and the handler is then removed.
            PacketsReceived += OnPacketsReceivedUponBeginning;
            base.Start();
            Thread.Sleep(750);
            PacketsReceived -= OnPacketsReceivedUponBeginning;
        }

        protected override void ListenerCore()
        {
            var buffer = Buffer;
            int count;
            var data = buffer.Array;
            do
            {
                // count is reset on each pass because XferData replaces it with the number of
                // bytes actually transferred.
                count = data.Length;
                bool verdict;
                try
                {
                    verdict = EndPoint.XferData(ref data, ref count);
                }
                catch (ObjectDisposedException)
                {
                    // A disposed endpoint during a transfer is reported as a surprise removal.
                    throw new TriaLinkAdapterException("Surprise removal.");
                }
                if (!verdict)
                    AnalyzeFailure();

                // Break on having received a packet, repeat otherwise.
                if (verdict && count != 0)
                    break;
            } while (!IsClosed);
            // Once the FIFO is closed, received data is not published.
            if (!IsClosed)
            {
                Buffer = new ArraySegment<byte>(data, 0, count);
                OnPacketsReceived();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override TamValue32[] Dequeue()
        {
            if (Buffer.Count == 0)
                return null;
            // A trailing fragment shorter than one packet is discarded, and null is returned, just
            // as for an empty buffer.
            if (Buffer.Count < BytesPerPacket)
            {
                Buffer = new ArraySegment<byte>(Buffer.Array, 0, 0);
                return null;
            }
            var footer = new TamValue32[8];
            var b = Buffer.Array;
            var o = Buffer.Offset;
            for (var i = 0; i < 8; i++)
            {
                // Each 4-byte group is passed to TamValue32 with its two byte pairs swapped: bytes
                // 10 11 12 13 become arguments 12 13 10 11.
                footer[i] = new TamValue32(b[o + 2], b[o + 3], b[o], b[o + 1]);
                o += 4;
            }

            Buffer = new ArraySegment<byte>(b, o, Buffer.Count - BytesPerPacket);
            return footer;
        }

        public override TamValue32[][] Flush()
        {
            var count = Buffer.Count;
            if (count == 0)
                return Array.Empty<TamValue32[]>();
            // Integer division ignores a trailing partial packet, and the reset at the end
            // discards it.
            var packetCount = count / BytesPerPacket;
            var packets = new TamValue32[packetCount][];
            var b = Buffer.Array;
            var o = Buffer.Offset;
            for (var j = 0; j < packetCount; j++)
            {
                var footer = new TamValue32[8];
                for (var i = 0; i < 8; i++)
                {
                    footer[i] = new TamValue32(b[o + 2], b[o + 3], b[o], b[o + 1]);
                    o += 4;
                }
                packets[j] = footer;
            }

            Buffer = new ArraySegment<byte>(b, 0, 0);
            return packets;
        }
    }
}
