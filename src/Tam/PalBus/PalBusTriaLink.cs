namespace Melbenex.PalBus {
    using System;
    using Melbenex.TriaLink;
    using Melbenex.TriaLink.Adapter;

    /// <summary>
    /// Represents the Tria-Link over PALbus.
    /// </summary>
    /// <seealso cref="IDisposable"/>
    /// <seealso cref="TriaLinkFifos"/>
    /// <seealso cref="ITriaLink"/>
    sealed class PalBusTriaLink : TriaLinkFifos, ITriaLink {
        bool _disposed;

        #region Public constants
        /// <summary>
        /// Duration of the tick of Tria-Link isochronous protocol in seconds.
        /// </summary>
        /// <remarks>
        /// The tick corresponds to the interrupt period for PALbus.
        /// </remarks>
        public const double TICK_TIME = .0001;

        /// <summary>
        /// Default number of ticks in one period of an isochronous transmit cycle initialized from the periphery.
        /// </summary>
        public const int ISOCHRONOUS_BASE_PERIOD = 10;

        /// <summary>
        /// Session handling threshold when a logical multi-axis device.
        /// </summary>
        public const int SESSION_THRESHOLD = 0;

        /// <summary>
        /// Session handling threshold for global session handling.
        /// </summary>
        /// <remarks>
        /// Sync pulses for global session handling may have been dropped due to lags and/or losses.
        /// </remarks>
        public const int GLOBAL_SESSION_THRESHOLD = 1;

        /// <summary>
        /// Session handling threshold when a logical single-axis device but not ready and there are no present conflicts. This
        /// is relevant for SAD amplifiers after repetitive boots.
        /// </summary>
        public const int UNCONFLICTED_SESSION_THRESHOLD = 4;
        #endregion Public constants

        /// <summary>
        /// Creates a new instance of the <see cref="PalBusTriaLink"/> class with the given adapter.
        /// </summary>
        public static ITriaLink Create(ITriaLinkAdapter adapter, TriaLinkFifos fifos) {
            return new PalBusTriaLink(adapter, fifos);
        }

        ///<inheritdoc/>
        public event EventHandler? Disposed;

        ///<inheritdoc/>
        public void Dispose() {
            // The flag makes repeated Dispose calls harmless, so subscribers receive Disposed
            // exactly once.
            if (!_disposed) {
                // Set before raising the event so a handler that calls Dispose again does not
                // raise it a second time.
                _disposed = true;
                Disposed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <inheritdoc/>
        string ITriaLink.Name {
            get {
                return "PALbus";
            }
        }

        /// <summary>
        /// Lets the constructor reject null fifos before the base call reads any of their other
        /// FIFO properties, which would otherwise throw a NullReferenceException instead of
        /// ArgumentNullException.
        /// </summary>
        static IRxFifo CheckedRxAsyFifo(TriaLinkFifos fifos) {
            if (fifos == null) {
                throw new ArgumentNullException(nameof(fifos));
            }
            return fifos.RxAsyFifo;
        }

        internal static string FormatProductRevision(UInt16 hardwareRevision) {
            // Revision 0 yields " prototype"; any other value becomes a letter counted up from
            // '@', so 1 gives ".A", 2 gives ".B" and 3 gives ".C".
            return hardwareRevision == 0 ? " prototype" : "." + ((Char)('@' + hardwareRevision)).ToString();
        }

        #region Private methods
        /// <summary>
        /// Constructs a new instance of <see cref="PalBusTriaLink"/> class.
        /// </summary>
        /// <param name="adapter">The adapater to operate with.</param>
        /// <param name="fifos">The FIFO instances to use for communication.</param>
        internal PalBusTriaLink(ITriaLinkAdapter adapter, TriaLinkFifos fifos)
            : base(CheckedRxAsyFifo(fifos), fifos.RxIsoFifo, fifos.TxAsyFifo, fifos.TxIsoFifo) {
            // Runs only after the base constructor, so a null adapter is reported after the fifos
            // check has already passed.
            Adapter = adapter ?? throw new ArgumentNullException(nameof(adapter));
        }
        #endregion Private methods

        #region Public properties
        ///<inheritdoc/>
        public ITriaLinkAdapter Adapter {
            get;
        }

        /// <inheritdoc/>
        public int DefaultTimeout {
            // Returned in milliseconds, if DefaultTimeout uses the same unit as the serial
            // timeouts in Settings; fixed for PALbus and not taken from the serial response
            // timeout setting.
            get { return 1900; }
        }

        /// <inheritdoc/>
        public DataLinkLayers DataLinkLayer {
            get { return DataLinkLayers.PalBus; }
        }

        /// <inheritdoc/>
        public double TickTime {
            // With a tick of 0.0001 s and a base period of 10 ticks, one isochronous cycle lasts 1
            // ms.
            get { return TICK_TIME; }
        }

        /// <inheritdoc/>
        public UInt32 IsochronousBasePeriod {
            get { return ISOCHRONOUS_BASE_PERIOD; }
        }

        /// <inheritdoc/>
        public int SessionThreshold {
            // Zero means no tolerance, while the global threshold of 1 allows one dropped sync
            // pulse and the unconflicted threshold allows four.
            get { return SESSION_THRESHOLD; }
        }

        /// <inheritdoc/>
        public int GlobalSessionThreshold {
            get { return GLOBAL_SESSION_THRESHOLD; }
        }

        /// <inheritdoc/>
        public int SessionThresholdWhenNoConflicts {
            get { return UNCONFLICTED_SESSION_THRESHOLD; }
        }

        /// <inheritdoc/>
		public bool SupportsPeriphery {
            get { return false; }
        }

        /// <inheritdoc/>
		public bool SupportsAddressControl {
            get { return true; }
        }

        /// <inheritdoc/>
        public bool IsSynchronized {
            get { return false; }
        }

        /// <inheritdoc/>
		public bool AdapterIsStation => false;

        /// <inheritdoc/>
        public TimestampSource TimestampSourcePriority {
            get { return TimestampSource.Device; }
        }

        /// <inheritdoc/>
		public bool LocalBusAccessIsCpuBound {
            get { return true; }
        }
        #endregion Public properties

        #region Public methods
        /// <inheritdoc/>
        public BootManager CreateBootManager(ITriaLinkBootProtocol protocol) {
            return new PalBusBootManager(protocol);
        }
        #endregion Public methods
    }
}
