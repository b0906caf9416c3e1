/*
 * Wraps a CyUSB bulk endpoint of a device and forwards the exposed properties and transfer calls
 * to it unchanged. It has no dispose logic of its own, and whether the device is still usable is
 * read through IsDeviceClosed.
 */
using System;
using CyUSB;

namespace Melbenex.TriaLink.Adapter.Usb {
    /// <summary>
    /// Wraps a CyBulkEndPoint to not manage its dispose.
    /// </summary>
    internal sealed class BulkEndPoint {
        private readonly CyUSBDevice _device;
        private readonly CyBulkEndPoint _endPoint;

        public BulkEndPoint(CyUSBDevice device, byte address) {
            _device = device;
            // The cast throws InvalidCastException when the endpoint at this address is not a bulk
            // endpoint.
            _endPoint = (CyBulkEndPoint)device.EndPointOf(address);
        }

        /// <summary>
        /// Reports the owning device's disposed state, because the wrapper never disposes the
        /// endpoint itself.
        /// </summary>
        public bool IsDeviceClosed => _device.IsDisposed;

        public uint LastError => _endPoint.LastError;

        public uint NtStatus => _endPoint.NtStatus;

        public uint UsbdStatus => _endPoint.UsbdStatus;

        public uint TimeOut {
            get => _endPoint.TimeOut;
            set => _endPoint.TimeOut = value;
        }

        public int XferSize {
            get => _endPoint.XferSize;

            set => _endPoint.XferSize = value;
        }

        internal void Abort() => _endPoint.Abort();

        internal void Reset() => _endPoint.Reset();

        /// <summary>
        /// The ref parameters pass straight through so the library can update the buffer and the
        /// byte count.
        /// </summary>
        internal bool XferData(ref byte[] buf, ref int len) =>
            _endPoint.XferData(ref buf, ref len);

        /// <summary>
        /// BeginDataXfer, WaitForXfer and FinishDataXfer make up one overlapped transfer and are
        /// used in that order with the same buffers.
        /// </summary>
        internal bool BeginDataXfer(ref byte[] singleXfer, ref byte[] buffer, ref int len, ref byte[] ov) =>
            _endPoint.BeginDataXfer(ref singleXfer, ref buffer, ref len, ref ov);

        internal bool WaitForXfer(IntPtr ovlapEvent, uint tOut) =>
            _endPoint.WaitForXfer(ovlapEvent, tOut);

        internal bool FinishDataXfer(ref byte[] singleXfer, ref byte[] buffer, ref int len, ref byte[] ov) =>
            _endPoint.FinishDataXfer(ref singleXfer, ref buffer, ref len, ref ov);
    }
}
