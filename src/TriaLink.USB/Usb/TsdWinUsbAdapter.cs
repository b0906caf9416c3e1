using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MadWizard.WinUSBNet;
using Melbenex.TriaLink.Adapter.Serial;

namespace Melbenex.TriaLink.Adapter.Usb
{
    /// <summary>
    /// Encapsulates a Tria-Link&reg; over WinUSB adapter.
    /// </summary>
    internal sealed class TsdWinUsbAdapter : ITriaLinkAdapter
    {
        // Since a timeout of 0 ms is not allowed, there must be
        // a hard cut-off limit of 100 ms.
        static readonly int DefaultTimeoutConst = Math.Max(100,
            (int)Properties.Settings.Instance.DefaultUsbResponseTimeout.TotalMilliseconds);

        readonly USBInterface _usbInterface;
        readonly string _site;
        USBNotifier _notifier;
        bool _disposed;

        TsdWinUsbAdapter(USBInterface usbInterface)
        {
            _usbInterface = usbInterface;
            // -1 is passed because this adapter exposes a single link, so the site has no link
            // index.
            _site = TriaLinkUsbAdapter.GetSite(usbInterface.Device.Descriptor.PathName, -1);

            // Endpoint addresses with bit 7 set (129, 130) are IN pipes and feed the receive
            // FIFOs; 1 and 2 are OUT pipes for sending. The async receive FIFO is created with 16,
            // the isochronous one without a count.
            Link = WinUsbTsdLink.Create(this, new TriaLinkFifos(
                WinUsbRxFifo.CreateAsynchronous(usbInterface.Pipes[129], 16),
                WinUsbRxFifo.CreateIsochronous(usbInterface.Pipes[130]),
                new WinUsbTxFifo(usbInterface.Pipes[1]),
                new WinUsbTxFifo(usbInterface.Pipes[2])
                ));
            // The single link is the whole link list, so Link and Links[0] always refer to the
            // same object.
            Links = new ReadOnlyCollection<ITriaLink>(new ITriaLink[] { Link });
        }

        /// <summary>
        /// Creates a <see cref="TsdWinUsbAdapter"/> from the supplied <see cref="USBInterface"/>.
        /// </summary>
        /// <param name="usbInterface">
        /// The WinUSB object representing an interface of the USB device.
        /// </param>
        /// <param name="host">
        /// The device supervisor that informs about hot un-plug and re-plug.
        /// </param>
        /// <returns>
        /// The newly created <see cref="TsdWinUsbAdapter"/>.
        /// </returns>
        internal static TsdWinUsbAdapter Create(USBInterface usbInterface, TsdWinUsbHost host)
        {
            var adapter = new TsdWinUsbAdapter(usbInterface);

            // Subscribing may run OnNotifierCreated at once if the host's notifier already exists,
            // so the adapter must be fully built before this call.
            host.ObserveNotifierCreation(adapter.OnNotifierCreated);

            return adapter;
        }

        public void Dispose(bool surpriseRemoved)
        {
            if (_disposed)
            {
                return;
            }
            // The flag is set before any teardown, so a second call (user dispose racing a removal
            // event) returns straight away.
            _disposed = true;

            // Remove the event handler so that no other thread may call Dispose while a thread is in Dispose.
            if (_notifier != null)
            {
                _notifier.Removal -= OnWinUsbDeviceRemoved;
            }

            ((WinUsbRxFifo)Link.RxAsyFifo).Dispose(surpriseRemoved);
            ((WinUsbRxFifo)Link.RxIsoFifo).Dispose(surpriseRemoved);

            ((WinUsbFifo)Link.TxAsyFifo).Dispose();
            ((WinUsbFifo)Link.TxIsoFifo).Dispose();

            // The USB device is closed after the FIFOs so that no pipe is used on a closed handle.
            _usbInterface.Device.Dispose();

            ((IDisposable)Link).Dispose();

            // Disposed is raised last, once every resource is released.
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            Dispose(false);
        }

        /// <summary>
        /// Handles the creation of a <see cref="USBNotifier"/> for this <see cref="TsdWinUsbAdapter"/>.
        /// </summary>
        /// <param name="notifier">
        /// The newly created <see cref="USBNotifier"/>.
        /// </param>
        void OnNotifierCreated(USBNotifier notifier)
        {
            _notifier = notifier;
            _notifier.Removal += OnWinUsbDeviceRemoved;
        }

        /// <summary>
        /// Handles the circumstance that this <see cref="TsdWinUsbAdapter"/> was removed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        void OnWinUsbDeviceRemoved(object sender, USBEvent e)
        {
            // The path could be different regarding case.
            if (string.Compare(e.DevicePath, _usbInterface.Device.Descriptor.PathName,
                StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Disposal runs on a thread-pool thread so that the notifier's window thread is
                // not blocked by FIFO shutdown; EndInvoke completes the asynchronous delegate
                // call.
                Action<bool> disposer = Dispose;

                disposer.BeginInvoke(true, r =>
                {
                    disposer.EndInvoke(r);
                }, null);
            }
        }

        public ITriaLink Link { get; }

        public IReadOnlyList<ITriaLink> Links { get; }

        /// <summary>
        /// Returns Tria-Link&reg; over USB, always!
        /// </summary>
        public TriaLinkRole Role => TriaLinkRole.Unspecified;

        public bool CanChangeRole => false;

        public int DefaultTimeout => DefaultTimeoutConst;

        public bool HasSdramFifo => false;

        public ISdramTxFifo SdramFifo => null;

        public bool SupportsTime => false;

        public Timestamp CurrentTime => default;

        string ITriaLinkAdapter.Name => null;

        string ITriaLinkAdapter.Description => null;

        public object Site => _site;

        public event EventHandler Disposed;

        public DataLinkLayers PhysicalLayer => DataLinkLayers.DeviceUsb;

        public bool IsHosted => false;

        public string SlownessReason => null;

        TimestampSource ITriaLinkAdapter.TimestampSourcePriority =>
            TriaLinkSerialPortAdapter.ThrowTimestampSourceDeprecation();

        /// <inheritdoc />
        bool ITriaLinkAdapter.LocalBusAccessIsCpuBound =>
            TriaLinkSerialPortAdapter.ThrowLocalBusAccessIsCpuBoundDeprecation();

        public void Reset(TriaLinkRole role)
        {
            switch (role)
            {
                case TriaLinkRole.Unknown:
                case TriaLinkRole.Unspecified:
                    return;
                // Any other role, TSD included, is rejected even though Role reports TSD; only
                // Host and Unspecified are accepted as no-ops.
                case var supposedlyUnsupported:
                    throw new InvalidOperationException(
                        "Cannot change the role of the Tria-Link USB adapter.");
            }
        }

        public void Reset()
        {
            Reset(TriaLinkRole.Unknown);
        }

        sealed class WinUsbTsdLink : TsdLink
        {
            internal static ITriaLink Create(ITriaLinkAdapter adapter, TriaLinkFifos fifos)
            {
                return new WinUsbTsdLink(adapter, fifos);
            }

            readonly int _globalSessionThreshold;

            WinUsbTsdLink(ITriaLinkAdapter adapter, TriaLinkFifos fifos) : base(adapter, fifos)
            {
                if (adapter is TsdWinUsbAdapter winUsb)
                {
                    // Only the low two bits of the descriptor protocol choose the threshold: 0
                    // gives 8, 2 gives 0, and 1 or 3 give 1.
                    switch (winUsb._usbInterface.Device.Descriptor.Protocol & 0b11)
                    {
                        case 0:
                            _globalSessionThreshold = 8;
                            break;
                        default:
                        case 1:
                            _globalSessionThreshold = 1;
                            break;
                        case 2:
                            _globalSessionThreshold = 0;
                            break;
                    }
                }
                else
                {
                    // A link built for any other adapter type uses the same threshold of 1 as the
                    // virtual COM link.
                    _globalSessionThreshold = 1;
                }
            }

            public override int GlobalSessionThreshold => _globalSessionThreshold;

            public override BootManager CreateBootManager(ITriaLinkBootProtocol protocol) =>
                new TsdBootManager(protocol, true);
        }
    }
}
