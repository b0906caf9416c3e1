using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading;
using CyUSB;
using Melbenex.TriaLink.Adapter.Serial;

namespace Melbenex.TriaLink.Adapter.Usb
{
    /// <summary>
    /// Encapsulates a Tria-Link&reg; observer adapter on a Cypress EZ-USB FX2 device that runs the USB monitor firmware.
    /// </summary>
    internal sealed class TriaLinkUsbAdapter : ITriaLinkAdapter
    {
        // The FX2's bulk end points: EP2 and EP4 send, EP6 and EP8 receive.
        const byte TxAsyAddress = 0x02;
        const byte TxIsoAddress = 0x04;
        const byte RxAsyAddress = 0x86;
        const byte RxIsoAddress = 0x88;

        /// <summary>The capacity of one read, in packets.</summary>
        const int RxBufferPackets = 16;

        readonly CyFX2Device _device;
        readonly USBDeviceList _usbList;
        readonly string _site;
        bool _disposed;

        /// <summary>
        /// Opens the end points of <paramref name="device"/> and starts receiving.
        /// </summary>
        /// <param name="device">A device with monitor firmware, listed in <paramref name="usbList"/>.</param>
        /// <param name="usbList">The list that reports the removal of the device.</param>
        /// <exception cref="TriaLinkAdapterException">The device lacks a Tria-Link end point.</exception>
        internal TriaLinkUsbAdapter(CyFX2Device device, USBDeviceList usbList)
        {
            _device = device ?? throw new ArgumentNullException(nameof(device));
            _usbList = usbList ?? throw new ArgumentNullException(nameof(usbList));
            _site = GetSite(device.Path, -1);

            // All end points are checked before the receivers start their threads.
            var rxAsy = OpenEndPoint(RxAsyAddress);
            var rxIso = OpenEndPoint(RxIsoAddress);
            var txAsy = OpenEndPoint(TxAsyAddress);
            var txIso = OpenEndPoint(TxIsoAddress);
            Link = new NativeTriaLink(this,
                new UsbRxAsyFifo(rxAsy, RxBufferPackets, ThreadPriority.AboveNormal),
                new UsbRxAsyFifo(rxIso, RxBufferPackets, ThreadPriority.Highest),
                new UsbTxFifo(txAsy),
                new UsbTxFifo(txIso));
            Links = new ReadOnlyCollection<ITriaLink>(new[] { Link });
            _usbList.DeviceRemoved += OnDeviceRemoved;
        }

        BulkEndPoint OpenEndPoint(byte address)
        {
            if (!(_device.EndPointOf(address) is CyBulkEndPoint))
                throw new TriaLinkAdapterException(string.Format(CultureInfo.InvariantCulture,
                    "{0} has no bulk end point 0x{1:x2}.", _device.Path, address));
            return new BulkEndPoint(_device, address);
        }

        /// <summary>
        /// Gets the site of a USB adapter or of one of its links.
        /// </summary>
        /// <param name="pathName">The device path.</param>
        /// <param name="linkIndex">The index of the link, or -1 for the whole adapter.</param>
        /// <returns>The device path, followed by the link index if there is one.</returns>
        internal static string GetSite(string pathName, int linkIndex) =>
            linkIndex < 0 ? pathName : string.Format(CultureInfo.InvariantCulture, "{0}#{1}", pathName, linkIndex);

        void OnDeviceRemoved(object sender, EventArgs e)
        {
            // The list reports every removal; only the own device counts.
            if (e is USBEventArgs args && ReferenceEquals(args.Device, _device))
                Dispose();
        }

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            _usbList.DeviceRemoved -= OnDeviceRemoved;
            ((IDisposable)Link.RxAsyFifo).Dispose();
            ((IDisposable)Link.RxIsoFifo).Dispose();
            Link.Dispose();
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        public ITriaLink Link { get; }

        public IReadOnlyList<ITriaLink> Links { get; }

        /// <summary>The USB adapter observes the ring.</summary>
        public TriaLinkRole Role => TriaLinkRole.Observer;

        public bool CanChangeRole => false;

        public int DefaultTimeout => Link.DefaultTimeout;

        public bool HasSdramFifo => false;

        public ISdramTxFifo SdramFifo => null;

        public bool SupportsTime => false;

        public Timestamp CurrentTime => default;

        string ITriaLinkAdapter.Name => _device.ProductID.ToString("X4", CultureInfo.InvariantCulture);

        string ITriaLinkAdapter.Description => _device.Manufacturer;

        public object Site => _site;

        public event EventHandler Disposed;

        public DataLinkLayers PhysicalLayer => DataLinkLayers.TriaLinkUsbObserver;

        public bool IsHosted => false;

        public string SlownessReason => null;

        TimestampSource ITriaLinkAdapter.TimestampSourcePriority =>
            TriaLinkSerialPortAdapter.ThrowTimestampSourceDeprecation();

        bool ITriaLinkAdapter.LocalBusAccessIsCpuBound =>
            TriaLinkSerialPortAdapter.ThrowLocalBusAccessIsCpuBoundDeprecation();

        public void Reset(TriaLinkRole role)
        {
            switch (role)
            {
                case TriaLinkRole.Observer:
                case TriaLinkRole.Unknown:
                case TriaLinkRole.Untouched:
                case TriaLinkRole.Unspecified:
                    return;
                default:
                    throw new InvalidOperationException("The Tria-Link USB adapter can only observe.");
            }
        }

        public void Reset()
        {
            Reset(TriaLinkRole.Observer);
        }
    }
}
