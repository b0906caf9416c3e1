using System;

using Melbenex.Firmware;

namespace Melbenex.TriaLink.Adapter {

	/// <summary>
	/// The native Tria-Link.
	/// </summary>
	public sealed class NativeTriaLink : TriaLinkFifos, ITriaLink {

		#region Constants

		/// <summary>
		/// Milliseconds; exposed through DefaultTimeout as the default session timeout.
		/// </summary>
		internal const int DEFAULT_TIMEOUT = 500;

		/// <summary>
		/// Exposed through SessionThreshold; the global and no-conflict thresholds of this link are
		/// zero.
		/// </summary>
		internal const int SESSION_THRESHOLD = 20;

		/// <summary>
		/// Timebase in [s] of the CL-Interconnect device
		/// </summary>
		public const double TICK_TIME = 1e-05;

		/// <summary>
		/// Reset value of isochronous packet time visible to user or when isochronous traffic is off.
		/// </summary>
		public const uint ISOCHRONOUS_BASE_PERIOD = 1u;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="adapter">The Tria-Link adapter of the device. This must be the native adapter.</param>
		/// <param name="fifos">The fifos used for Tria-Link.</param>
		/// <returns>A new instance.</returns>
		public static ITriaLink Create(ITriaLinkAdapter adapter, TriaLinkFifos fifos) {
			// Only the four fifos are taken from the given instance, so the new link shares their
			// queues but not the instance itself.
			return new NativeTriaLink(
				adapter,
				fifos.RxAsyFifo, fifos.RxIsoFifo,
				fifos.TxAsyFifo, fifos.TxIsoFifo
			);
		}

		/// <summary>
		/// Creates a new instance from given fifos.
		/// </summary>
		/// <param name="rxAsynchronousFifo">The asynchronous fifo for received packets.</param>
		/// <param name="rxIsochronousFifo">The isochronous fifo for received packets.</param>
		/// <param name="txAsynchronousFifo">The asynchronous fifo for transmitted packets.</param>
		/// <param name="txIsochronousFifo">The isochronous fifo for transmitted packets.</param>
		public NativeTriaLink(ITriaLinkAdapter adapter, IRxFifo rxAsynchronousFifo, IRxFifo rxIsochronousFifo, ITxFifo txAsynchronousFifo, ITxFifo txIsochronousFifo) : base(rxAsynchronousFifo, rxIsochronousFifo, txAsynchronousFifo, txIsochronousFifo) {
			// The adapter is only stored; its kind is not checked here.
			Adapter = adapter;
		}

		#endregion # Constructors

		#region ITriaLink Members

		/// <inheritdoc />
		public ITriaLinkAdapter Adapter { get; }

		/// <inheritdoc />
		public DataLinkLayers DataLinkLayer => DataLinkLayers.TriaLink;

		/// <inheritdoc />
		public double TickTime => TICK_TIME;

		/// <inheritdoc />
		public uint IsochronousBasePeriod => ISOCHRONOUS_BASE_PERIOD;

		/// <summary>
		/// Default timeout of a session in milliseconds.
		/// </summary>
		public int DefaultTimeout => DEFAULT_TIMEOUT;

		/// <inheritdoc/>
		public int SessionThreshold => SESSION_THRESHOLD;

		/// <inheritdoc />
		public int GlobalSessionThreshold => 0;

		/// <inheritdoc/>
		public int SessionThresholdWhenNoConflicts => 0;

		/// <inheritdoc />
		public bool SupportsPeriphery => true;

		/// <inheritdoc />
		/// <remarks>
		/// Adresses can not be claimed for native Tria-Link, because the responsive station is identfied with a number that is 128 higher than the address given in the packet. E.g. the station with address 10 would be identified with 10 in the packet, and 128 + 10 = 138 in the feedback packet.
		/// </remarks>
		public bool SupportsAddressControl => false;

		/// <inheritdoc />
		public bool IsSynchronized => true;

		/// <inheritdoc />
		public bool AdapterIsStation => false;

		/// <inheritdoc />
		public TimestampSource TimestampSourcePriority => TimestampSource.LocalBus;

		/// <inheritdoc />
		public bool LocalBusAccessIsCpuBound => false;

		/// <inheritdoc />
		string ITriaLink.Name => "Tria-Link";

		/// <inheritdoc />
		public BootManager CreateBootManager(ITriaLinkBootProtocol protocol) {
			// Each call returns a new boot manager bound to the given protocol.
			return new NativeTriaLinkBootManager(protocol);
		}

		#endregion

		#region IDisposable Members

		/// <inheritdoc />
		public void Dispose() {
			// The flag makes repeated calls harmless, and Disposed is raised at most once per
			// instance.
			if (!_disposed) {
				_disposed = true;
				Disposed?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>Occurs when this is disposed.</summary>
		public event EventHandler Disposed;

		bool _disposed;

		#endregion
	}
}
