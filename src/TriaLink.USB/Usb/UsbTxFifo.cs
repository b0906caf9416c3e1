using System;

namespace Melbenex.TriaLink.Adapter.Usb
{
    /// <summary>
    /// Sends packets through a bulk end point of a Cypress USB adapter.
    /// </summary>
    /// <remarks>
    /// Each word goes out in the order that <see cref="UsbRxAsyFifo"/> reads: bits 16-31 first, then bits 0-15,
    /// each half low byte first. This class is thread safe.
    /// </remarks>
    internal sealed class UsbTxFifo : ITxFifo
    {
        private const int BytesPerWord = 4;
        private const int WordsPerPacket = 8;
        private const int BytesPerPacket = BytesPerWord * WordsPerPacket;
        private const int MaxTransmitPackets = 8;

        private readonly BulkEndPoint _endPoint;
        private readonly byte[] _buffer = new byte[BytesPerPacket * MaxTransmitPackets];
        private readonly object _sync = new object();

        internal UsbTxFifo(BulkEndPoint endPoint)
        {
            _endPoint = endPoint ?? throw new ArgumentNullException(nameof(endPoint));
        }

        private void Put(TamValue32[] packet, int index)
        {
            for (var wordIndex = 0; wordIndex < WordsPerPacket && wordIndex < packet.Length; ++wordIndex, index += BytesPerWord)
            {
                var word = packet[wordIndex].AsUInt32;
                _buffer[index] = (byte)(word >> 16);
                _buffer[index + 1] = (byte)(word >> 24);
                _buffer[index + 2] = (byte)word;
                _buffer[index + 3] = (byte)(word >> 8);
            }
        }

        private void Send(int byteLength)
        {
            if (_endPoint.IsDeviceClosed)
                throw new FifoException(this, FifoException.ErrorCode.DeviceRemoved);
            var buffer = _buffer;
            var length = byteLength;
            if (!_endPoint.XferData(ref buffer, ref length) || length != byteLength)
                throw new FifoException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "Failed to send data (error 0x{0:x}).", _endPoint.LastError));
        }

        public void Enqueue(TamValue32[] packet)
        {
            if (packet == null) throw new ArgumentNullException(nameof(packet));
            lock (_sync)
            {
                Array.Clear(_buffer, 0, BytesPerPacket);
                Put(packet, 0);
                Send(BytesPerPacket);
            }
        }

        public void Enqueue(TamValue32[][] packets, int length)
        {
            if (packets == null) throw new ArgumentNullException(nameof(packets));
            if (length > packets.Length) throw new ArgumentOutOfRangeException(nameof(length));
            lock (_sync)
            {
                // Up to eight packets go out in one transfer.
                for (var offset = 0; offset < length; offset += MaxTransmitPackets)
                {
                    var count = Math.Min(MaxTransmitPackets, length - offset);
                    Array.Clear(_buffer, 0, count * BytesPerPacket);
                    for (var i = 0; i < count; ++i)
                        Put(packets[offset + i], i * BytesPerPacket);
                    Send(count * BytesPerPacket);
                }
            }
        }

        /// <summary>Always <c>false</c>: a transfer blocks until the device took it.</summary>
        public bool IsFull => false;

        /// <summary>Always 0.</summary>
        public int Count => 0;
    }
}
