namespace Melbenex.Tam {

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Melbenex.Configuration;
	using Melbenex.Diagnostics;
	using Melbenex.Tam.Configuration;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam.Periphery;
	using Melbenex.Tam.Requests;
	using Melbenex.Tam.Subscriptions;
	using Melbenex.TriaLink;
	using Melbenex.TriaLink.Groups;
	using Melbenex.TriaLink.Sessions;
	using Melbenex.TriaLink.Adapter;
	using Melbenex.TriaLink.Adapter.Serial;

	/// <summary>
	/// Represents a Tria-Link instance.
	/// </summary>
	/// <seealso cref="TriaLinkProtocol"/>
	public sealed class TamLink : TamNodeComposite<TamAdapter, TamStation>, IBootable, ITamRequestSource {

		#region Fields

		static readonly TimeSpan ExternalErrorSettleTimeout = TimeSpan.FromMilliseconds(500);

		readonly IDictionary<TriaLinkStation, ITamRequestSource> _callers = new Dictionary<TriaLinkStation, ITamRequestSource>();

		readonly Action<IBootable> _resetInvoker;

		readonly Action<IBootable, TriaLinkBootMode, bool> _bootInvoker;

		readonly SubscriptionManager _subscriptionManager;

		int _bootingCount;

		bool _booted;

		bool _disposed;

		#endregion
		#region Events
		/// <summary>
		/// Occurs when a boot operation is initiated.
		/// </summary>
		public event EventHandler<BootingEventArgs> Booting;

		/// <summary>
		/// Occurs when a boot operation completes.
		/// </summary>
		public event EventHandler<BootedEventArgs> Booted;

		#endregion
		#region Construction
		internal TamLink(TamAdapter parent, ITriaLink link)
			: base(parent, null, EditorBrowsableState.Always) {
			_resetInvoker = Reset;
			_bootInvoker = Boot;

			try {
				Protocol = TriaLinkProtocol.GetTriaLinkProtocol(link);
			}
			catch (TriaLinkException exception) {
				throw new TamException("Could not instantiate the Tria-Link protocol.", exception);
			}

			Protocol.Link.Disposed += OnTriaLinkDisposed;

			SetName(link.Name, true);

			_subscriptionManager = new SubscriptionManager(this);

			RefreshCallers();
		}

		void DisposeCore() {
			if (!_disposed) {
				Protocol.Link.Disposed -= OnTriaLinkDisposed;

				RemoveStations(force: true);

				if (_subscriptionManager != null) {
					_subscriptionManager.Dispose();
				}

				if (Protocol != null) {
					Protocol.Dispose();
				}

				_disposed = true;
			}
		}
		#endregion
		#region Properties

		internal TriaLinkProtocol Protocol { get; private set; }

		/// <summary>
		/// Gets the owning <see cref="TamAdapter"/>.
		/// </summary>
		[Browsable(false)]
		public TamAdapter Adapter { get { return ParentNode; } }

		internal TamStation Master {
			get {
				return (Stations.SingleOrDefault(sta => sta.TriaLinkStation == Protocol.GroupManager.Master));
			}
		}

		internal TamStation Observer {
			get {
				return (Stations.SingleOrDefault(sta => sta.TriaLinkStation == Protocol.GroupManager.Observer0));
			}
		}

		internal TimestampSource TimestampSourcePriority {
			get {
				return (Protocol.Link.TimestampSourcePriority);
			}
		}

		/// <summary>
		/// Gets a collection of stations associated with this link.
		/// </summary>
		[Browsable(false)]
		public ReadOnlyCollection<TamStation> Stations { get { return Nodes; } }

		/// <summary>
		/// Gets the <see cref="TamLink"/> owned <see cref="ISubscriptionManager"/>.
		/// </summary>
		[Browsable(false)]
		public ISubscriptionManager SubscriptionManager { get { return _subscriptionManager; } }

		/// <summary>
		/// Gets the time increment of the Tria-Link counter.
		/// </summary>
		[Category("Monitoring")]
		[Description("The time increment of the Tria-Link counter.")]
		[DisplayName("Tick Time")]
		[TypeConverter("Melbenex.ComponentModel.TimeConverter, Tam.UI")]
		[Melbenex.ComponentModel.Magnitude("μs")]
		[NonAdvanced]
		public TimeSpan TickPeriod { get { return new TimeSpan((long)Math.Round(1e7 * Protocol.TickTime)); } }

		/// <summary>
		/// Gets the maximum round trip.
		/// </summary>
		[Category("Behavior")]
		[Description("The maximal round trip defines the time a communication session can be opened. If this duration is exceeded, a communication timeout occurs.")]
		[DisplayName("Maximal round-trip")]
		[TypeConverter("Melbenex.ComponentModel.TimeConverter, Tam.UI")]
		[Melbenex.ComponentModel.Magnitude("s")]
		public TimeSpan MaxRoundtrip { get { return TimeSpan.FromMilliseconds(Protocol.DefaultTimeout); } }

		/// <summary>
		/// Whether this link has an endpoint used for data-logging.
		/// 
		/// If not, data-logging is restricted.
		/// </summary>
		[Category("Behavior")]
		[Description("Whether this link has an endpoint used for data-logging. If not available, data-logging is restricted.")]
		[DisplayName("Has data-logging endpoint")]
		[NonAdvanced]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool HasEndpoint2 {
			get {
				return Protocol.Link.RxIsoFifo != null;
			}
		}


		/// <summary>
		/// Gets the address of the station modeling the adapter.
		/// </summary>
		[Category("Identification")]
		[Description("Gets the unique address of this station within the link.")]
		[DisplayName("Adapter station address")]
		public byte StationAddress {
			get {
				var hostStation = Protocol.GroupManager.AdapterStation;
				// Address 0 is returned when there is no adapter station.
				return hostStation == null ? (byte)0 : hostStation.Address;
			}
		}

		/// <summary>
		/// Indicates whether it is possible to change the endpoint used for
		/// data-logging.
		/// </summary>
		[Category("Behavior")]
		[Description("Whether the endpoint used for data-logging may be changed at runtime.")]
		[DisplayName("Can change data-logging endpoint")]
		[NonAdvanced]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool CanChangeEndpoint2 {
			get {
				// Only a serial port adapter can switch the data-logging endpoint.
				return HasEndpoint2 && Adapter.TriaLinkAdapter is TriaLinkSerialPortAdapter;
			}
		}

		/// <summary>
		/// Indicates whether this instance is currently changing the endpoint used for data-logging.
		/// </summary>
		[Category("Monitoring")]
		[Description("Whether this instance is currently changing the data-logging endpoint.")]
		[DisplayName("Data-logging endpoint is changing")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool IsChangingEndpoint2 {
			get {
				if (!CanChangeEndpoint2) {
					return false;
				}

				var adapter = (TriaLinkSerialPortAdapter)Adapter.TriaLinkAdapter;
				// While the isochronous port is closed, the endpoint counts as changing.
				return !adapter.IsochronousSerialPort.IsOpen;
			}
		}

		/// <summary>
		/// Gets the checksum error counter.
		/// </summary>
		[Category("Monitoring")]
		[Description("The number of cyclic redundancy check transmission errors.")]
		[DisplayName("Checksum error counter")]
		[NonAdvanced]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ushort ChecksumErrorCount {
			get {
				return Protocol.GroupManager.AdapterStation.ChecksumErrorCount;
			}
		}

		/// <summary>
		/// Gets the receive overflow counter.
		/// </summary>
		[Category("Monitoring")]
		[Description("The number of times an incoming packet was ignored because the receive buffer was full.")]
		[DisplayName("Receive overflow counter")]
		[NonAdvanced]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ushort ReceiveOverflowCount {
			get {
				return Protocol.GroupManager.AdapterStation.ReceiveOverflowCount;
			}
		}

		/// <summary>
		/// Gets the current time of the link in units of tick time. 
		/// </summary>
		[Category("Monitoring")]
		[Description("The time of the link, counting in units of tick time.")]
		[DisplayName("Current time")]
		public Timestamp CurrentTime {
			get {
				ITriaLinkAdapter triaLinkAdapter = Protocol.Link.Adapter;
				int stationCount = Stations.Count;

				if (triaLinkAdapter.SupportsTime) {
					return triaLinkAdapter.CurrentTime;
				}

				// With no stations, or when the adapter is preferred as time source, the physical
				// link device is read if present. A read failure is logged and yields the default
				// timestamp instead of falling through to a station.
				if (stationCount == 0 || TimestampSourcePriority == TimestampSource.Adapter) {
					// If there is no station available or ...
					PeripheryLayout periphery = (Adapter as IPeripheryLayoutOwner)?.Periphery;
					if (periphery?.Contains(PeripheryDeviceIdentification.PhysicalLink) == true) {
						// ... when the physical link device is available, get time stamp from it.
						var physicalLink = (PhysicalLinkDevice)periphery.GetDevice(PeripheryDeviceIdentification.PhysicalLink);
						try {
							return physicalLink.ReadCurrentTime();
						} catch (TamException exception) {
							Log.Complain("Could not read current link time.", exception);
							return default(Timestamp);
						}
					}
				}
				// Otherwise the first station's clock stands for the link time. The default
				// timestamp is returned only when no source is available.
				if (stationCount > 0) {
					// Fine, this property makes sense
					return this[0].CurrentTime;
				}
				return default(Timestamp);
			}
		}


		/// <summary>
		/// Indicates whether all stations share a common time.
		/// </summary>
		/// <value><c>true</c> if is synchronized; otherwise, <c>false</c>.</value>
		[Category("Behavior")]
		[Description("Whether all stations share a common time.")]
		[DisplayName("Is synchronized")]
		[NonAdvanced]
		public Boolean IsSynchronized { get { return Protocol.Link.IsSynchronized; } }


		/// <summary>
		/// Gets a value indicating whether the link is closed.
		/// </summary>
		/// <value>
		///   <c>true</c> if the is closed; otherwise, <c>false</c>.
		/// </value>
		[Browsable(false)]
		public bool IsClosed {
			get {
				try {
					return Protocol.BootManager.IsClosed;
				}
				catch (TriaLinkException exception) {
					Log.Complain(exception);
					// When the state cannot be read, because of a protocol error or a disposed
					// protocol, the link is reported as open.
					return false;
				}
				catch (ObjectDisposedException exception) {
					Log.Complain(exception);
					return false;
				}
			}
		}

		/// <summary>
		/// Gets the link's isochronous base period.
		/// </summary>
		[Browsable(false)]
		public UInt32 IsochronousBasePeriod { get { return Protocol.Link.IsochronousBasePeriod; } }

		/// <summary>
		/// Gets how the data link layer of this link is realized.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DataLinkRealization Realization {
			get {
				switch (Protocol.Link.DataLinkLayer) {
					case DataLinkLayers.PalBus:
						return DataLinkRealization.TdBus;
					case DataLinkLayers.Simulation:
						return DataLinkRealization.Simulation;
					default:
						return DataLinkRealization.TriaLink;
				}
			}
		}

		#endregion
		#region Methods

		void OnTriaLinkDisposed(object sender, EventArgs e) {
			// The whole tree is locked from its root while this link is removed, so the adapter's
			// child list does not change under other tree operations. Dispose runs after the lock
			// is released.
			lock (TamEnumerable.NavigateToRoot(this)) {
				try {
					Adapter.RemoveChildren(this);
				}
				catch (TamException exception) {
					Log.Complain("Surprisingly removed link could not be correctly disposed.", exception);
				}
			}
			Dispose();
		}

		internal void Kill() {
			// After this, disposal of the underlying link no longer removes or disposes this node.
			Protocol.Link.Disposed -= OnTriaLinkDisposed;
		}

		private void InitializeAdapterPeriphery() {
			(Adapter as TamFullAdapter)?.ClearPeriphery();
		}

		internal void RemoveStations(bool force) {
			// The adapter station is owned by the adapter, not the link
			var result = Stations.Where(station => station != (Adapter as TamFullAdapter)?.AdapterStation).ToArray();
			try {
				ClearChildren();
			} catch (TamException e) {
				// With force, a failed detach is only logged and the stations are still disposed,
				// so teardown can finish.
				if (!force) {
					throw;
				}
				Log.Complain("Cannot remove stations from link.", e);
			}
			foreach (TamStation sta in result) {
				sta.Dispose();
			}
		}

		/// <summary>
		/// Releases the resources used by this link.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release managed resources as well.</param>
		protected override sealed void Dispose(Boolean disposing) {
			base.Dispose(disposing);
			// Managed teardown runs only for an explicit dispose, never from a finalizer;
			// DisposeCore guards itself with _disposed, so a second call does nothing.
			if (disposing) {
				DisposeCore();
			}
		}

		void RaiseBootingEvent(BootingEventArgs args) {
			// Each booting call adds one to the count, so _booted stays true while a boot is in
			// progress and BootState reports Booting until every nested boot or reset has
			// finished.
			_booted = Interlocked.Increment(ref _bootingCount) > 0;
			Booting?.Invoke(this, args);
		}

		void RaiseBootedEvent(BootedEventArgs args) {
			// The link counts as booted only when the last outstanding operation finishes, with a
			// real boot mode and no exception. A reset (BootMode None) or any failure leaves it
			// not booted.
			_booted = Interlocked.Decrement(ref _bootingCount) == 0 && args.BootMode != TriaLinkBootMode.None && args.Exception == null;
			Booted?.Invoke(this, args);
		}

		void Reset(IBootable root) {
			BootException bootException = null;

			try {
				var bootingEventArgs = new BootingEventArgs(this, root);
				RaiseBootingEvent(bootingEventArgs);
				if (!bootingEventArgs.Cancel) {
					_booted = false;
					Protocol.ResetTriaLink();
				} else {
					// A cancelled reset is reported as a BootException, so callers see
					// cancellation the same way they see a failure.
					var exception = new BootException("Resetting canceled.") { Source = Address.ToString() };
					bootException = exception;
					throw exception;
				}
			}
			catch (TriaLinkException ex) {
				var exception = new BootException("Failed to reset the Tria-Link.", ex) { Source = Address.ToString() };
				bootException = exception;
				throw exception;
			}
			finally {
				// Booted is raised in every case, including cancel and failure, so each Booting is
				// paired with one Booted and _bootingCount returns to its previous value.
				RaiseBootedEvent(new BootedEventArgs(this, root, bootException));
			}
		}

		/// <summary>
		/// Maps each TriaLink station to the object that answers requests from it: the station
		/// itself, or this link for the adapter station. The map is rebuilt from scratch each time.
		/// </summary>
		void RefreshCallers() {
			lock (_callers) {
				_callers.Clear();

				var adapterStation = Protocol.GroupManager.AdapterStation;

				foreach (var station in Stations) {
					var triaLinkStation = station.TriaLinkStation;
					if (triaLinkStation != adapterStation) {
						_callers.Add(triaLinkStation, station);
					}
				}

				if (Protocol != null && adapterStation != null) {
					_callers.Add(adapterStation, this);
				}
			}
		}

		/// <summary>
		/// Returns null when the address is unknown or has no mapped station.
		/// </summary>
		internal ITamRequestSource GetCaller(Byte sourceId) {
			ITamRequestSource source = null;
			var triaLinkStation = Protocol.GroupManager.GetStation(sourceId);
			lock (_callers) {
				if (triaLinkStation != null && _callers.ContainsKey(triaLinkStation)) {
					source = _callers[triaLinkStation];
				}
			}
			return source;
		}

		internal IAsyncResult BeginReset(IBootable root, AsyncCallback requestCallback, Object state) {
			return _resetInvoker.BeginInvoke(root, requestCallback, state);
		}


		internal IAsyncResult BeginBoot(IBootable root, TriaLinkBootMode bootMode, Boolean skipResetAllFaults, AsyncCallback requestCallback, Object state) {
			return _bootInvoker.BeginInvoke(root, bootMode, skipResetAllFaults, requestCallback, state);
		}

		internal void Boot(IBootable root, TriaLinkBootMode bootMode, Boolean skipResetAllFaults) {
			BootException bootException = null;

			try {
				var bootingEventArgs = new BootingEventArgs(this, root, bootMode, skipResetAllFaults);
				RaiseBootingEvent(bootingEventArgs);
				if (!bootingEventArgs.Cancel) {
					try {
						// Old stations are removed before the protocol boots, because the boot can
						// assign new addresses. Without force, a failure here aborts the boot
						// rather than leaving stale stations.
						RemoveStations(force: false);
					} catch (TamException ex) {
						var exception = new BootException(bootMode.ToString() + " failed.", ex) { Source = Address.ToString() };
						bootException = exception;
						throw exception;
					}

					// Subscriptions are cleared together with the stations they referred to.
					_subscriptionManager.Reset();

					var accumulatedErrors = new List<Exception>();

					try {
						// An InvalidOperationException aborts the boot at once, but a disposed
						// object passes through unwrapped. A TriaLinkException is only collected,
						// so stations that did answer are still rebuilt.
						Protocol.Boot(bootMode);
					} catch (InvalidOperationException ex) when (!(ex is ObjectDisposedException)) {
						var exception = new BootException(bootMode.ToString() + " failed.", ex) { Source = Address.ToString() };
						bootException = exception;
						throw exception;
					} catch (TriaLinkException ex) {
						accumulatedErrors.Add(ex);
					}

					// Rebuild stations, needed for boot modes 'Initialize' and 'Identify'.
					var stations = Protocol.GroupManager.GetTriaLinkStations();
					var sync = new Object();
					try {
						// Station construction may run in parallel. AddChild and the shared error
						// list are touched only under sync; a station that fails partly is still
						// added, and its error is reported at the end.
						Melbenex.Properties.Settings.Instance.RunInParallelWhenEnabled(stations, (triaLinkStation) => {
							TamException innerException = null;
							// When the adapter owns an adapter station, that instance is added
							// again for its Tria-Link station instead of a new one being created.
							var adapterStation = (Adapter as TamFullAdapter)?.AdapterStation;
							var station = adapterStation != null && adapterStation.TriaLinkStation == triaLinkStation ? adapterStation : new TamStation(this, triaLinkStation, out innerException);
							lock (sync) {
								AddChild(station, true);
								if (innerException != null) {
									accumulatedErrors.Add(innerException);
								}
							}
						});
					} catch (TamException ex) {
						var exception = new BootException(bootMode.ToString() + " failed.", ex) { Source = Address.ToString() };
						bootException = exception;
						throw exception;
					}

					// Callers are rebuilt only after all stations are added, so GetCaller maps the
					// new stations.
					RefreshCallers();

					InitializeAdapterPeriphery();

					if (!skipResetAllFaults) {
						try {
							this.ResetAllFaults();
						} catch (TamException e) {
							accumulatedErrors.Add(e);
						}
					}


					// Every error collected while booting is thrown together, once the stations,
					// callers, periphery and fault reset have all been handled.
					accumulatedErrors.ThrowCombined((ex) => {
						var exception = new BootException(bootMode.ToString() + " failed.", ex) { Source = Address.ToString() };
						bootException = exception;
						return exception;
					});

					return;
				}
				// Reached only when a Booting handler cancelled the boot.
				var canceledException = new BootException(bootMode.ToString() + " canceled.") { Source = Address.ToString() };
				bootException = canceledException;
				throw canceledException;
			}
			finally {
				RaiseBootedEvent(new BootedEventArgs(this, root, bootMode, skipResetAllFaults, bootException));
			}
		}

		#endregion Methods
		#region IBootable

		/// <summary>
		/// Boot states.
		/// </summary>
		[Description("Whether the link is booting or whether it was successfully booted before.")]
		[DisplayName("Boot State")]
		[Category("Monitoring")]
		public BootState BootState {
			get {
				return _bootingCount > 0 ? BootState.Booting : (_booted ? BootState.Booted : BootState.Reset);
			}
		}

		/// <summary>
		/// Resets operation of the Tria-Link. 
		/// </summary>
		public void Reset() {
			Reset(this);
		}

		/// <summary>
		/// Initializes the Tria-Link, restarts communication and assigns new addresses.
		/// </summary>
		public void Initialize() {
			Boot(TriaLinkBootMode.Initialize, skipResetAllFaults: false);
		}

		/// <summary>
		/// Identifies all stations.
		/// </summary>
		public void Identify() {
			Boot(TriaLinkBootMode.Identify, skipResetAllFaults: true);
		}

		/// <summary>
		/// Boots the Tria-Link using specified boot sequence.
		/// </summary>
		/// <param name="bootMode">The boot mode used to perform the boot.</param>
		/// <param name="skipResetAllFaults">if set to <c>true</c>, all faults are not reset.</param>
		public void Boot(TriaLinkBootMode bootMode, Boolean skipResetAllFaults) {
			Boot(this, bootMode, skipResetAllFaults);
		}

		#endregion

		#region IAsynchronousBootable Members

		/// <summary>
		/// Starts boot sequencing and enables applications to continue execution while the operation runs on another thread. Call <see cref="TamLink.EndBoot(IAsyncResult)"/> to wait until the boot sequencing is complete.
		/// </summary>
		/// <param name="bootMode">The boot mode.</param>
		/// <param name="skipResetAllFaults">if set to <c>true</c> skip reset all faults.</param>
		/// <param name="requestCallback">The request callback.</param>
		/// <param name="state">The state.</param>
		/// <returns>
		/// An <see cref="IAsyncResult"/> that represents the asynchronous boot operation, which could possibly still be pending.
		/// </returns>
		public IAsyncResult BeginBoot(TriaLinkBootMode bootMode, Boolean skipResetAllFaults, AsyncCallback requestCallback, Object state) {
			return BeginBoot(this, bootMode, skipResetAllFaults, requestCallback, state);
		}

		/// <summary>
		///  Waits for the pending asynchronous boot operation to complete.
		///  </summary>
		/// <param name="result">The reference to the pending asynchronous request to finish.</param>
		public void EndBoot(IAsyncResult result) {
			_bootInvoker.EndInvoke(result);
		}

		/// <summary>
		/// Starts resetting the Tria-Link and enables other applications to continue processing while the reset runs on another thread. When the reset completes, call <see cref="TamLink.EndReset(IAsyncResult)"/> to signal the completion of the reset.
		/// </summary>
		/// <param name="requestCallback">The request callback.</param>
		/// <param name="state">The state.</param>
		/// <returns>
		/// An <see cref="IAsyncResult"/> that represents the asynchronous reset operation, which could possibly still be pending.
		/// </returns>
		public IAsyncResult BeginReset(AsyncCallback requestCallback, Object state) {
			return BeginReset(this, requestCallback, state);
		}

		/// <summary>
		///  Waits for the pending asynchronous reset operation to complete.
		///  </summary>
		/// <param name="result">The reference to the pending asynchronous request to finish.</param>
		public void EndReset(IAsyncResult result) {
			_resetInvoker.EndInvoke(result);
		}

		#endregion

		/// <summary>
		/// Reset all faults.
		/// </summary>
		public void ResetAllFaults() {
			// Faults are handled in three passes: collect the faulted devices, try to reset them,
			// then report the ones still faulted. Devices without a Device object are skipped.
			var exceptions = new List<TamException>(Stations.Count);
			var errorStation = new List<ITamDevice>(Stations.Count);

			foreach (var station in Stations) {
				var device = station.Device;
				if (device == null) {
					continue;
				}
				try {
					var state = device.ReadDeviceState();
					if (state == DeviceState.FaultReactionActive || state == DeviceState.FaultPending) {
						errorStation.Add(device);
						continue;
					}
					// Any state above FaultPending is not recognised here and is reported as an
					// error; that device is not reset.
					if (state > DeviceState.FaultPending) {
						exceptions.Add(new TamException($"Unknown device state {state} during ResetAllFaults."
						) { Source = device.Address.ToString() });
					}
				} catch (TimeoutException e) {
					e.Source = device.Address.ToString();
					exceptions.Add(e);
				}
			}

			// The loop runs over a copy because devices are removed from errorStation while it
			// runs.
			foreach (var iTamDevice in new List<ITamDevice>(errorStation)) {
				try {
					var state = iTamDevice.ReadDeviceState();
					switch (state) {
						case DeviceState.FaultReactionActive: {
							var deviceErrorIdentification = iTamDevice.ReadDeviceError();
							if (TamDevice.ErrorNeedsToBeAcknowledgedWhileActive(deviceErrorIdentification)) {
								iTamDevice.ResetFault();
								// The 500 ms pause gives the device time to leave the fault
								// reaction before its state is read again.
								Thread.Sleep(500);
							} else if (TamDevice.PollForTemporaryErrors(iTamDevice)) {
								iTamDevice.ResetFault();
							}
							break;
						}
						case DeviceState.FaultPending:
							iTamDevice.ResetFault();
							break;
					}

					// If error remains, keep it in the list
					state = iTamDevice.ReadDeviceState();
					if (state != DeviceState.FaultReactionActive && state != DeviceState.FaultPending) {
						errorStation.Remove(iTamDevice);
					}
				} catch (TimeoutException e) {
					// A device that times out is reported once through its timeout and is removed
					// so it is not reported a second time as still faulted.
					errorStation.Remove(iTamDevice);
					e.Source = iTamDevice.Address.ToString();
					exceptions.Add(e);
				}
			}

			foreach (var iTamDevice in errorStation) {
				string description;
				try {
					description = iTamDevice.ReadDeviceError().ToString();
				}
				catch (TimeoutException) {
					// When the error cannot be read, "?" stands in so the device is still named in
					// the report.
					description = "?";
				}
				exceptions.Add(new TamException(string.Format(CultureInfo.InvariantCulture, "{0} has {1}.", iTamDevice.Station.ShortDescriptionOrName, description)) { Source = iTamDevice.Address.ToString() });
			}

			exceptions.ThrowCombined((ex) => new TamException("Some devices could not be reset.", ex) { Source = Address.ToString() });
		}

		public UInt16[] GetMasterStatistics(StatisticSelector selector, Boolean resetCounters, SubBus bus) {
			// Request data from MC #0
			IControlStatisticsSession statsSession;
			var masterStation = Protocol.GroupManager.Master;
			Boolean gotResponse;
			try {
				statsSession = Protocol.ControlStatistics(masterStation, true, selector, resetCounters, bus);
			} catch (TriaLinkException e) {
				throw new TimeoutException("Could not read statistics counters.", e);
			}
			// The session is deactivated whether or not a response arrived, and only then is the
			// timeout thrown.
			gotResponse = statsSession.WaitResponse();
			statsSession.Deactivate();

			if (!gotResponse) {
				throw new TimeoutException(
					"Could not read statistics counters.", 
					statsSession, masterStation);
			}

			// The response always yields ten counters, indexed from 0 to 9.
			var statisticsResult = new UInt16[10];
			for (int j = 0; j < statisticsResult.Length; j++) {
				statisticsResult[j] = statsSession.ControlStatisticsResponse.GetStatisticsCount(j);
			}

			return statisticsResult;
		}

		/// <summary>
		/// Reset all faults. 
		/// </summary>
		/// <param name="millisecondsTimeout">Ignored.</param>
		[Obsolete("Use the overload without parameter.", false), EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAllFaults(int millisecondsTimeout) {
			this.ResetAllFaults();
		}

		/// <summary>
		/// The time increment of the Tria-Link counter. 
		/// </summary>
		[Obsolete("Use TickPeriod.TotalSeconds.", false), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public double TickTime { get { return Protocol.TickTime; } }

		#region Misc

		/// <inheritdoc />
		public override bool CanEditName => !Adapter.IsNetworkAdapter;

		/// <inheritdoc />
		public override TamNodeImage PredefinedImage => Adapter.IsNetworkAdapter
			? TamNodeImage.TamNetworkAdapter
			: Protocol.AdapterRole == TriaLinkRole.Observer
			? TamNodeImage.TamLinkObserver
			: TamNodeImage.TamLink;

		/// <inheritdoc />
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override sealed object CreateConfiguration(TamSerializer serializer) {
			return new TamLinkConfiguration(null, this, serializer);
		}

		internal Task WaitForPipeClientDisconnectAsync() {
			return this.Protocol.WaitForPipeClientDisconnectAsync();
		}

		/// <summary>
		/// Test synchronization.
		/// </summary>
		/// <returns>
		/// true if other is synchronized with this link.
		/// </returns>
		/// <remarks>
		/// The result is approximately correct because it relies on time stamps
		/// which have a resolution of one tick.
		/// </remarks>
		public bool SynchronizedWith(TamLink other) {
			if (other == this)
				return true;

			// Test synchronization in terms of design.
			if (!(IsSynchronized && other.IsSynchronized && TickPeriod == other.TickPeriod))
				return false;

			// Test synchronization in physical terms.
			// 'startTime' and 'endTime' were sampled in a definite order. Therefore they bracket
			// the other link's time.
			var startTime = CurrentTime;
			var otherTime = other.CurrentTime;
			var endTime = CurrentTime;
			return startTime <= otherTime && otherTime <= endTime;
		}

		/// <summary>
		/// Emergency stops all the bridges and gives back the bus right.
		/// </summary>
		public void EmergencyStop() {
			Protocol.ControlDrive(null, null,
				Protocol.GroupManager.BroadcastGroup, false, DriveControlCommands.EmergencyStop,
				DriveStopCommand.StopAllAxes, MotorBaseConfiguration.NoMotorOneAxis,
				BridgePowerSwitch.Off);
		}

		/// <summary>
		/// Switches the power off on all drives.
		/// </summary>
		/// <remarks>
		/// To avoid an excessive fault reaction, this method will set an external error during the power off.
		/// </remarks>
		public void EmergencySwitchOff() {
			Protocol.ControlDrive(null, null,
				Protocol.GroupManager.BroadcastGroup, false, DriveControlCommands.SwitchBridgePower,
				DriveStopCommand.None, MotorBaseConfiguration.NoMotorOneAxis,
				BridgePowerSwitch.Off);

			// Power is switched off by broadcast first. Then each device's external error is set,
			// so it takes the milder external-error fault reaction.
			var registers = new List<IRegisterComponent>(Stations.Count);
			foreach (var station in Stations) {
				station.Device?.Register.FindTaggedComponents("InternalTags.ExternalError",
					registers);
			}
			try {
				foreach (var register in registers) {
					(register as ITamRegister<Boolean>)?.Write(true);
				}
				foreach (var register in registers) {
					var stopwatch = Stopwatch.StartNew();
					// Busy-waits, for at most ExternalErrorSettleTimeout, until the device enters
					// its fault reaction, and then clears the external error again.
					try {
						while (register.Device.ReadDeviceState() != DeviceState.FaultReactionActive && stopwatch.Elapsed < ExternalErrorSettleTimeout) {
						}
					} catch (TimeoutException x) {
						Log.Complain("Failed to read device state during emergency switch off.", x);
					}
					(register as ITamRegister<Boolean>)?.Write(false);
				}
			} catch (TimeoutException x) {
				Log.Complain("Failed to force external error during emergency switch off.", x);
			}
		}

		/// <summary>
		/// Detaches the isochronous channel.
		/// </summary>
		/// <param name="autoAttach"><c>true</c> if the port attaches when a subsequent data transmission occurs. Otherwise <c>false</c>.</param>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void DetachIsochronousChannel(Boolean autoAttach) {
			// The same condition as CanChangeEndpoint2 makes the cast below valid.
			if (!CanChangeEndpoint2) {
				throw new NotSupportedException("Cannot detach endpoint 2.");
			}
			var adapter = (TriaLinkSerialPortAdapter)Adapter.TriaLinkAdapter;
			adapter.DetachIsochronousChannel(autoAttach);
		}

		#endregion
	}

}
