/*
 * Supplies the fixed link properties shared by TSD device links and passes the four FIFOs straight
 * through from the TriaLinkFifos given at construction. Subclasses provide the global session
 * threshold and the boot manager, and may override the name and data link layer. Disposing only
 * raises Disposed, at most once.
 */
using Melbenex.TriaLink.Adapter.Serial;
using System;

namespace Melbenex.TriaLink.Adapter {
    /// <summary>Base class for TSD device links.</summary>
    internal abstract class TsdLink : ITriaLink, IDisposable {
        /// <summary>The duration of one ticker cycle in seconds.</summary>
        private const double TICK_TIME = 10.0E-6;

        private const uint ISOCHRONOUS_BASE_PERIOD = 1;

        private readonly TriaLinkFifos _fifos;
        /// <summary>
        /// Guards Dispose so that Disposed is raised at most once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Left to subclasses, unlike SessionThreshold, which is fixed at 0 here.
        /// </summary>
        public abstract int GlobalSessionThreshold { get; }

        protected TsdLink(ITriaLinkAdapter adapter, TriaLinkFifos fifos) {
            Adapter = adapter;
            _fifos = fifos;
        }

        /// <summary>
        /// Raises Disposed without touching the FIFOs; subscribers such as the network adapter
        /// remove the link in response.
        /// </summary>
        void IDisposable.Dispose() {
            if (!_disposed) {
                _disposed = true;
                Disposed?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler Disposed;

        /// <summary>The tria-link adapter, on that this link works.</summary>
        public ITriaLinkAdapter Adapter { get; }

        /// <summary>The <see cref="Melbenex.TriaLink.Adapter.DataLinkLayers"/> of the adapter.</summary>
        public virtual DataLinkLayers DataLinkLayer => DataLinkLayers.DeviceUsb;

        /// <summary><see cref="ITriaLink.IsochronousBasePeriod"/>.</summary>
        public uint IsochronousBasePeriod => ISOCHRONOUS_BASE_PERIOD;

        /// <summary>Gets <see cref="ITriaLink.SessionThreshold"/>.</summary>
        /// <value>The current session threshold.</value>
        public int SessionThreshold => 0;

        public int SessionThresholdWhenNoConflicts => 0;

        public bool SupportsPeriphery => true;

        public bool SupportsAddressControl => false;

        /// <summary>Gets <see cref="ITriaLink.TickTime"/>.</summary>
        /// <value>The time constant in seconds.</value>
        public double TickTime => TICK_TIME;

        public bool IsSynchronized => true;

        public bool AdapterIsStation => true;

        /// <summary>
        /// Each FIFO property reads the matching member of the shared TriaLinkFifos on every call.
        /// </summary>
        public IRxFifo RxAsyFifo => _fifos.RxAsyFifo;

        public IRxFifo RxIsoFifo => _fifos.RxIsoFifo;

        public ITxFifo TxAsyFifo => _fifos.TxAsyFifo;

        public ITxFifo TxIsoFifo => _fifos.TxIsoFifo;

        /// <summary>
        /// Fixed at 100 no matter what the adapter's own DefaultTimeout is.
        /// </summary>
        public int DefaultTimeout => 100;

        public TimestampSource TimestampSourcePriority => TimestampSource.Device;

        public bool LocalBusAccessIsCpuBound => true;

        /// <summary>
        /// Virtual; the network link returns the host name instead.
        /// </summary>
        public virtual string Name => "Link";

        public abstract BootManager CreateBootManager(ITriaLinkBootProtocol protocol);
    }
}
