/*
 * Fixed link parameters for the TSD data link layer. Timing, thresholds and capability flags are
 * constants, and the four FIFOs are forwarded from the TriaLinkFifos given at construction. Boot
 * managers are TsdBootManager instances, and subclasses supply only GlobalSessionThreshold.
 */
namespace Melbenex.TriaLink.Adapter.Usb
{
    /// <summary>
    /// Implements the <see cref="ITriaLink"/> interface to achieve proper initialization and session management.
    /// </summary>
    internal abstract class TsdLink : ITriaLink
    {
        private const double TICK_TIME = 1e-5;
        private const uint ISOCHRONOUS_BASE_PERIOD = 1;
        /// <summary>
        /// Each FIFO property reads through this object on every access instead of keeping its own
        /// copy of the FIFO references.
        /// </summary>
        private readonly TriaLinkFifos _fifos;

        public abstract int GlobalSessionThreshold { get; }

        protected TsdLink(ITriaLinkAdapter adapter, TriaLinkFifos fifos)
        {
            Adapter = adapter;
            _fifos = fifos;
        }

        public ITriaLinkAdapter Adapter { get; }

        public DataLinkLayers DataLinkLayer => DataLinkLayers.Tsd;
        public uint IsochronousBasePeriod => ISOCHRONOUS_BASE_PERIOD;
        /// <summary>
        /// Both per-session thresholds are fixed at zero, while the global threshold is left to
        /// each subclass.
        /// </summary>
        public int SessionThreshold => 0;
        public int SessionThresholdWhenNoConflicts => 0;
        public bool SupportsPeriphery => true;
        public bool SupportsAddressControl => false;
        public double TickTime => TICK_TIME;
        public bool IsSynchronized => true;
        /// <summary>
        /// The adapter counts as a station itself, which is why TsdBootManager claims station 251
        /// for it.
        /// </summary>
        public bool AdapterIsStation => true;

        public IRxFifo RxAsyFifo => _fifos.RxAsyFifo;

        public IRxFifo RxIsoFifo => _fifos.RxIsoFifo;

        public ITxFifo TxAsyFifo => _fifos.TxAsyFifo;

        public ITxFifo TxIsoFifo => _fifos.TxIsoFifo;

        public int DefaultTimeout => 100;
        public TimestampSource TimestampSourcePriority => TimestampSource.Time;
        public bool LocalBusAccessIsCpuBound => true;

        /// <inheritdoc/>
        public virtual BootManager CreateBootManager(ITriaLinkBootProtocol protocol)
            => new TsdBootManager(protocol);
    }
}
