using System;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Usb;

namespace Melbenex.TriaLink.Legacy
{
    /// <summary>
    /// Receives packets from a bulk end point of a Cypress USB adapter on a private listener thread.
    /// </summary>
    /// <remarks>
    /// The listener thread repeats <see cref="ListenerCore"/> until the fifo is closed; a subclass
    /// stores what it read in <see cref="Buffer"/> and calls <see cref="OnPacketsReceived"/>.
    /// </remarks>
    internal abstract class UsbRxFifo : IRxFifo, IDisposable
    {
        /// <summary>The bytes of one packet: eight 32 bit words.</summary>
        protected const int BytesPerPacket = 32;

        private readonly string _name;
        private readonly Thread _listener;
        private volatile bool _closed;
        private uint _lastError;

        /// <summary>
        /// Creates the fifo and starts its listener thread.
        /// </summary>
        /// <param name="endPoint">The end point to read from.</param>
        /// <param name="bufferSize">The capacity of one read in packets.</param>
        /// <param name="priority">The priority of the listener thread.</param>
        /// <param name="name">The kind of traffic, used in thread names and messages.</param>
        protected UsbRxFifo(BulkEndPoint endPoint, int bufferSize, ThreadPriority priority, string name)
        {
            EndPoint = endPoint ?? throw new ArgumentNullException(nameof(endPoint));
            _name = name;
            Buffer = new ArraySegment<byte>(new byte[bufferSize * BytesPerPacket], 0, 0);
            _listener = new Thread(Listen) { Name = "USB " + name + " receiver", Priority = priority, IsBackground = true };
            Start();
        }

        /// <summary>The end point read from.</summary>
        protected BulkEndPoint EndPoint { get; }

        /// <summary>The received bytes not yet dequeued; its array is the read buffer.</summary>
        protected ArraySegment<byte> Buffer { get; set; }

        /// <summary>Whether the fifo was disposed or the device is gone.</summary>
        protected bool IsClosed => _closed || EndPoint.IsDeviceClosed;

        public event EventHandler PacketsReceived;

        public bool NotificationSupported => true;

        public int Count => Buffer.Count / BytesPerPacket;

        public TriaLinkOrderingBias OrderingBias => TriaLinkOrderingBias.Monotonic;

        public abstract TamValue32[] Dequeue();

        public abstract TamValue32[][] Flush();

        public void Clear()
        {
            Buffer = new ArraySegment<byte>(Buffer.Array, 0, 0);
        }

        /// <summary>Starts the listener thread.</summary>
        protected virtual void Start()
        {
            _listener.Start();
        }

        /// <summary>Reads once from the end point and reports what was read.</summary>
        protected abstract void ListenerCore();

        /// <summary>Raises <see cref="PacketsReceived"/> unless the fifo is closed.</summary>
        protected void OnPacketsReceived()
        {
            if (!IsClosed)
                PacketsReceived?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Logs why a transfer failed, once per error in a row; a device that is gone ends the listener.
        /// </summary>
        /// <exception cref="TriaLinkAdapterException">The device was removed.</exception>
        protected void AnalyzeFailure()
        {
            if (EndPoint.IsDeviceClosed)
                throw new TriaLinkAdapterException("Surprise removal.");
            // A read times out whenever nothing is sent, so only a change of the error is logged.
            var error = EndPoint.LastError;
            if (!_closed && error != _lastError)
                Log.Complain("USB {0} Rx: transfer failed with error 0x{1:x}, NT status 0x{2:x}, USBD status 0x{3:x}.",
                    _name, error, EndPoint.NtStatus, EndPoint.UsbdStatus);
            _lastError = error;
        }

        private void Listen()
        {
            try
            {
                while (!IsClosed)
                    ListenerCore();
            }
            catch (TriaLinkAdapterException exception)
            {
                if (!_closed)
                    Log.Complain(exception);
            }
        }

        public void Dispose()
        {
            if (_closed)
                return;
            _closed = true;
            // The abort ends a pending transfer, so the listener sees the closed flag.
            if (!EndPoint.IsDeviceClosed)
                EndPoint.Abort();
            if (_listener.IsAlive && _listener != Thread.CurrentThread)
                _listener.Join();
        }

        public override string ToString() => "USB " + _name + " Rx";
    }
}
