/*
 * Simulates a Tria-Link bus in-process: packets the host puts into its TX FIFOs reach simulated
 * stations, and their responses go into FIFOs the host reads back. Two threads drive it. The async
 * thread wakes when asynchronous packets arrive and hands each one, by destination port, to every
 * station's status, service or IP-tunnel processor. The cyclic worker thread advances a tick
 * counter, delivers isochronous packets to addressed device stations, runs each device station's
 * tasks and loops packets bound for the host back into its FIFOs. Create attaches the stations and
 * starts both threads; Reset and Dispose talk to the worker through flags read after memory
 * barriers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter.Simulation.Properties;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.IPTunnel.Packets;

namespace Melbenex.TriaLink.Adapter.Simulation {

	/// <summary>
	/// Software simulated Tria-Link.
	/// </summary>
    public class SimulatedTriaLink : TriaLinkFifos, ITriaLink, IDisposable {
		#region Fields

		/// <summary>
		/// Every 100 ms of real time the worker may sleep to keep simulated time from running
		/// ahead.
		/// </summary>
		static readonly TimeSpan ThrottleDuration = TimeSpan.FromMilliseconds(100.0);
		static readonly TimeSpan MinSleep = TimeSpan.FromMilliseconds(10.0);

		/// <summary>
		/// <see cref="SimulatedTriaLinkStation.StatusProcessor"/> of each <see cref="SimulatedTriaLinkStation"/> in this link.
		/// </summary>
		static readonly Func<SimulatedTriaLinkStation, Func<StatusPacket, IStatusResponse>> StatusProcessor
			= station => station.StatusProcessor;

		/// <summary>
		/// <see cref="SimulatedTriaLinkStation.IPTunnelProcessor"/> of each <see cref="SimulatedTriaLinkStation"/> in this link.
		/// </summary>
		static readonly Func<SimulatedTriaLinkStation, Func<IPTunnelPacket, IPTunnelPacket>> IPTunnelProcessor
			= station => station.IPTunnelProcessor;

		/// <summary>
		/// <see cref="SimulatedTriaLinkStation.ServiceProcessor"/> of each <see cref="SimulatedTriaLinkStation"/> in this link.
		/// </summary>
		static readonly Func<SimulatedTriaLinkStation, Func<ServicePacket, IServiceResponse>> ServiceProcessor
			= station => station.ServiceProcessor;

		int _interThrottleTick;
		readonly object _flushLock = new object();
		const int SESSION_THRESHOLD = 50;
		public const int RESET_WAIT = 1000;
		public const ThreadPriority WORKER_THREAD_PRIORITY = ThreadPriority.AboveNormal;

		/// <summary>
		/// Threshold ticks = 0.1 / (TickTime · Throttle). With TickTime 1e-4 s and Throttle 1 that
		/// is 1000 ticks (0.1 s simulated); if they took 30 ms of real time, the thread sleeps 70
		/// ms. Throttle 2 halves the threshold to 500 ticks, so simulation runs at half real speed.
		/// </summary>
		void Throttle(int tickTimeFactor, Stopwatch watch) {
			_interThrottleTick += tickTimeFactor;
			if (_interThrottleTick >= ThrottleDuration.TotalSeconds / (this.TickTime * Settings.Instance.Throttle)) {
				_interThrottleTick = 0;
				watch.Stop();
				var elapsed = ThrottleDuration - watch.Elapsed;
				watch.Reset();
				// A remainder of 10 ms or less only yields, so a simulation already slower than
				// real time is not delayed further.
				if (elapsed > MinSleep)
					Thread.Sleep(elapsed);
				else
					Thread.Sleep(0);
				watch.Start();
			}
		}

		/// <summary>
		/// The TX asynchronous FIFO.
		/// </summary>
		readonly SimulatedFifo _txAsynchronousFifo;
		/// <summary>
		/// The TX isochronous FIFO.
		/// </summary>
		readonly SimulatedFifo _txIsochronousFifo;
		/// <summary>
		/// The RX asynchronous FIFO.
		/// </summary>
		readonly SimulatedFifo _rxAsynchronousFifo;
		/// <summary>
		/// The RX isochronous FIFO.
		/// </summary>
		readonly SimulatedFifo _rxIsochronousFifo;

		/// <summary>
		/// _stations excludes the adapter; _allStations puts the adapter first and is used only for
		/// asynchronous dispatch, while the cyclic loop iterates _stations.
		/// </summary>
		readonly SimulatedTriaLinkStation[] _stations;
		readonly SimulatedTriaLinkStation[] _allStations;
		readonly Thread _workerThread;
		readonly Thread _asyncThread;
		/// <summary>
		/// Several signals before the async thread wakes collapse into a single dispatch pass.
		/// </summary>
		readonly AutoResetEvent _asyncSignal = new AutoResetEvent(false);
		bool _keepWorkerThreadAlive;
		bool _resetPending;
		bool _disposed;


		#endregion

		#region Constructors

		SimulatedTriaLink(SimulatedFifo rxAsynchronousFifo, SimulatedFifo rxIsochronousFifo, SimulatedFifo txAsynchronousFifo, SimulatedFifo txIsochronousFifo, SimulatedTriaLinkStation adapterStation, params SimulatedTriaLinkStation[] stations)
			: base(rxAsynchronousFifo, rxIsochronousFifo, txAsynchronousFifo, txIsochronousFifo) {
			if (adapterStation == null) {
				throw new ArgumentNullException(nameof(adapterStation));
			}
			if (stations == null) {
				stations = new SimulatedTriaLinkStation[0];
			}
			// The base class receives the FIFOs as the host sees them; these fields name them from
			// the bus side, so the host's RX FIFOs are where the link transmits and its TX FIFOs
			// are where it receives.
			_txAsynchronousFifo = rxAsynchronousFifo;
			_txIsochronousFifo = rxIsochronousFifo;
			_rxAsynchronousFifo = txAsynchronousFifo;
			_rxAsynchronousFifo.PacketsReceived += OnRxAsynchronousFifoPacketsReceived;
			_rxIsochronousFifo = txIsochronousFifo;
			_rxIsochronousFifo.PacketsReceived += OnRxIsochronousFifoPacketsReceived;
			this.AdapterStation = adapterStation;
			_stations = stations;
			_allStations = new SimulatedTriaLinkStation[_stations.Length + 1];
			_allStations[0] = adapterStation;
			_stations.CopyTo(_allStations, 1);
			// The tick is the highest common factor of device cycle times in 100 ns ticks. Cycle
			// times of 2500 and 1000 ticks give 500; with a TickTimeFactor of 5, TickTime is
			// 500/5/1e7 = 1e-5 s. Integer division truncates, so a factor of 3 gives 166.
			var commonFactor = 0;
			foreach (var deviceStation in stations.OfType<SimulatedTriaLinkDeviceStation>()) {
				var communicationCycleTickTime = deviceStation.CommunicationCycleTime;
				if (commonFactor == 0) {
					commonFactor = (int)communicationCycleTickTime.Ticks;
				} else {
					commonFactor = Melbenex.TamMath.Scalar.HighestCommonFactor(commonFactor, (int)communicationCycleTickTime.Ticks);
				}
				deviceStation.CreateIPTunneling(_txAsynchronousFifo);
			}
			// Without device stations the tick base falls back to 1000 ticks, that is 100 µs.
			if (commonFactor == 0) {
				commonFactor = RESET_WAIT;
			}
			var settings = Settings.Instance;
			this.TickTime = settings.Validate("TickTimeFactor", (int factor) => commonFactor / factor / 1.0e7);
			// The threads are only created here; Create starts them after every station's Link is
			// set.
			_workerThread = new Thread(WorkerThreadStart) { Priority = WORKER_THREAD_PRIORITY, Name = "Simulated Tria-Link: Cyclic" };
			_keepWorkerThreadAlive = true;
			_asyncThread = new Thread(AsynchronousThreadStart) { Name = "Simulated Tria-Link: Async" };
		}

		/// <summary>
		/// Creates a <see cref="SimulatedTriaLink"/>.
		/// </summary>
		/// <remarks>Station addresses are dynamic.</remarks>
		/// <param name="adapterStation">How the host appears on the bus.</param>
		public static SimulatedTriaLink Create(int rxAsyCapacity, int rxIsoCapacity, int txAsyCapacity, int txIsoCapacity, SimulatedTriaLinkStation adapterStation, params SimulatedTriaLinkStation[] stations) {
			var link = new SimulatedTriaLink(
				new SimulatedFifo(rxAsyCapacity), new SimulatedFifo(rxIsoCapacity),
				new SimulatedFifo(txAsyCapacity), new SimulatedFifo(txIsoCapacity),
				adapterStation, stations);
			link.AdapterStation.Link = link;
			foreach (var station in stations) {
				station.Link = link;
			}
			link._workerThread.Start();
			link._asyncThread.Start();
			return link;
		}

		#endregion

		#region Disposal

		public event EventHandler Disposed;

		/// <summary>
		/// Disposes the link and all stations.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the station and further owned resources, if <paramref name="disposing"/> is <c>true</c>.
		/// </summary>
		/// <param name="disposing"><c>false</c> when called by finalizer.</param>
		protected virtual void DisposeCore(bool disposing) {
			if (disposing) {
				// The worker exits at its next loop check. The async thread is blocked in WaitOne,
				// so the signal is set after the flag; it then makes one last dispatch pass and
				// exits.
				_keepWorkerThreadAlive = false;
				if (!_workerThread.Join(RESET_WAIT))
					Log.Complain("Timeout while waiting for simulated cyclic Tria-Link thread to terminate.");
				_asyncSignal.Set();
				if (!_asyncThread.Join(RESET_WAIT))
					Log.Complain("Timeout while waiting for simulated async Tria-Link thread to terminate.");
				// The event is closed only after the join, so the async thread no longer waits on
				// it.
				_asyncSignal.Close();
				this.AdapterStation.Dispose();
				foreach (var station in _stations) {
					station.Dispose();
				}
				this.Disposed?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Disposes the station and further owned resources, if <paramref name="disposing"/> is <c>true</c>.
		/// </summary>
		/// <param name="disposing"><c>false</c> when called by finalizer.</param>
		void Dispose(bool disposing) {
			if (!_disposed) {
				try {
					this.DisposeCore(disposing);
				} finally {
					// Set in finally, so a DisposeCore that throws is not run again.
					_disposed = true;
				}
			}
		}
		#endregion

		#region Adapter

		internal SimulatedTriaLinkAdapter Adapter { get; set; }
		/// <summary>
		/// Represents the adapter as a station in a <see cref="SimulatedTriaLink"/>.
		/// </summary>
		internal SimulatedTriaLinkStation AdapterStation { get; }

		#endregion

		#region Stations

		public int StationCount { get { return _stations.Length; } }

		/// <summary>
		/// Returns the <see cref="SimulatedTriaLinkStation"/>s.
		/// </summary>
		public SimulatedTriaLinkStation this[int index] => _stations[index];

		#endregion

		#region Receive-Transmit Loop
		/// <summary>
		/// Every station, adapter first, gets the packet, and each non-null response is queued into
		/// the TX asynchronous FIFO. For a broadcast (destination 0), dispatch stops after the
		/// first station whose address was 0 when the packet arrived, because the address is read
		/// before processing.
		/// </summary>
		void Process<TPacket>(TPacket packet, Func<SimulatedTriaLinkStation, Func<TPacket, ITriaLinkResponse>> processor) where TPacket: Packet {
			var destination = packet.Destination;
			var isBroadcast = (destination == 0);
			foreach (var station in _allStations) {
				var processingAddress = station.StationAddress;
				var response = processor(station)(packet);
				if (response != null) {
					response.Enqueue(_txAsynchronousFifo);
					Thread.Sleep(0);
				}
				if (isBroadcast && processingAddress == 0) {
					break;
				}
			}
		}

		void OnRxAsynchronousFifoPacketsReceived() {
			TamValue32[][] readLinkPackets;
			// The flush runs under the lock that Reset also takes to clear the host RX FIFOs.
			lock (_flushLock) {
				readLinkPackets = _rxAsynchronousFifo.Flush();
			}
			foreach (var linkPacket in readLinkPackets) {
				var header = new ConnectionHeader(linkPacket);
				// Packets for ports other than StatusControl and Dsp are dropped.
				switch (header.DestinationPort) {
					case Port.StatusControl:
						Process(new StatusPacket(linkPacket), StatusProcessor);
						break;
					case Port.Dsp:
						if (ServicePacket.IsIPTunnelPacket(linkPacket)) {
							Process(IPTunnelPacket.Create(linkPacket), IPTunnelProcessor);
						} else {
							Process(new ServicePacket(linkPacket), ServiceProcessor);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Only signals; the actual dispatch runs on the async thread, not on the thread raising
		/// the event.
		/// </summary>
		void OnRxAsynchronousFifoPacketsReceived(object sender, EventArgs e) {
			_asyncSignal.Set();
		}

		/// <summary>
		/// Flushes on the raising thread and appends under the list lock, so the packets join the
		/// worker's next cycle.
		/// </summary>
		void OnRxIsochronousFifoPacketsReceived(object sender, EventArgs e) {
			var packets = _rxIsochronousFifo.Flush();
			lock (_isochronousPackets) {
				for (var i = 0; i < packets.Length; i++) {
					_isochronousPackets.Add(new IsochronousPacket(packets[i]));
				}
			}
		}

		readonly List<IsochronousPacket> _isochronousPackets = new List<IsochronousPacket>();

		void AsynchronousThreadStart() {
			while (_keepWorkerThreadAlive) {
				if (_asyncSignal.WaitOne()) {
					OnRxAsynchronousFifoPacketsReceived();
				}
			}
		}

		void WorkerThreadStart() {
			var currentTick = Timestamp.MinValue;
			var tickTimeFactor = Settings.Instance.TickTimeFactor;
			var watch = Stopwatch.StartNew();
			while (_keepWorkerThreadAlive) {
				Thread.MemoryBarrier();
				// The reset runs on the worker thread. It clears the FIFOs, pending packets and
				// tick, then clears the flag so Reset's polling sees it is done.
				if (_resetPending) {
					_rxIsochronousFifo.Clear();
					_rxAsynchronousFifo.Clear();
					currentTick = Timestamp.MinValue;
					lock (_isochronousPackets) {
						_isochronousPackets.Clear();
					}
					_resetPending = false;
					Thread.MemoryBarrier();
				}
				lock (_isochronousPackets) {
					// distribute
					foreach (var packet in _isochronousPackets) {
						foreach (var station in _stations) {
							if (station is SimulatedTriaLinkDeviceStation deviceStation && deviceStation.IsAddressed(packet.Destination, packet.SourcePort)) {
								deviceStation.IsochronousBuffer.Add(packet);
							}
						}
					}
					_isochronousPackets.Clear();

					// do process
					foreach (var s in _stations) {
						if (s is SimulatedTriaLinkDeviceStation station) {
							station.DoTasks(currentTick);

							// aggregate
							_isochronousPackets.AddRange(station.IsochronousBuffer);
							station.IsochronousBuffer.Clear();
						}
					}

					// loop back and transmit according to destination port
					foreach (var packet in _isochronousPackets) {
						if (packet != null) {
							// Only packets to address 254 on the PciUsb port reach the host, to
							// the async FIFO for endpoint One and otherwise to the isochronous
							// FIFO. The list is not cleared here, so all of these packets are
							// distributed to stations at the next cycle.
							if (packet.Destination == 254 && packet.DestinationPort == Port.PciUsb) {
								var fifo = (packet.EndpointType == TriaLinkEndpointType.One) ? _txAsynchronousFifo : _txIsochronousFifo;
								packet.Enqueue(fifo);
							}
						}
					}
				}
				this.Throttle(tickTimeFactor, watch);
				// Each loop stands for TickTimeFactor ticks of simulated time.
				currentTick += tickTimeFactor;
			}
		}

		#endregion

		public void Reset() {
			_resetPending = true;
			Thread.MemoryBarrier();
			// Polls up to ten times at 100 ms, about one second, for the worker to acknowledge;
			// the stations are reset even if it never does.
			for (var i = 0; i < 10; i++) {
				Thread.Sleep(100);
				Thread.MemoryBarrier();
				if (!_resetPending) {
					break;
				}
			}
			foreach (var station in _stations) {
				station.Reset(false);
			}
			lock (_flushLock) {
				this.RxAsyFifo.Clear();
				this.RxIsoFifo.Clear();
			}
		}

		ITriaLinkAdapter ITriaLink.Adapter => this.Adapter;

		public DataLinkLayers DataLinkLayer => DataLinkLayers.Simulation;

		public int DefaultTimeout => 0;

		public double TickTime { get; }

		/// <summary>
		/// Equals the TickTimeFactor setting, the same step the worker adds to its tick each loop.
		/// </summary>
		public uint IsochronousBasePeriod => (uint)Settings.Instance.TickTimeFactor;

		public bool SupportsPeriphery => true;

		public int SessionThreshold => SESSION_THRESHOLD;

		public int GlobalSessionThreshold => 0;

		public int SessionThresholdWhenNoConflicts => 0;

		public bool SupportsAddressControl => true;

		public bool IsSynchronized => true;

		public bool AdapterIsStation => false;

		public TimestampSource TimestampSourcePriority => TimestampSource.Device;

		public bool LocalBusAccessIsCpuBound => true;

		public BootManager CreateBootManager(ITriaLinkBootProtocol protocol) {
			return new SimulationBootManager(protocol);
		}

		string ITriaLink.Name => "Simulation (.NET CLR)";
	}
}
