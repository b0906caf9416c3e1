using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Subscriptions;
using Melbenex.Configuration;
using Melbenex.Properties;
using System.Globalization;

namespace Melbenex.Tam.Subscriptions {

	/// <summary>
	/// Represents a destination for a subscription stream.
	/// All calls except <see cref="Dispose(bool)"/> must be made on the same thread
	/// because this class is not thread safe and no synchronization is performed.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal class ClientSubscription<THandler> : Subscription, IClientSubscription<THandler>
		where THandler : class, ISubscriptionHandler {
		#region constants
		internal const int DEFAULT_BUFFER_SIZE = 1608;
		#endregion

		#region creation
		private static int CalculatePacketTimeIncrement(SubscriptionPurpose purpose, IPublisher publisher, out bool sortOne, out int horizon) {
			int packetTimeIncrement;
			var endpointType = ChooseEndpoint(purpose, publisher);
			var link = publisher.Link;
			var bias = link.Protocol.GetOrderingBias(endpointType);
			if (bias == TriaLinkOrderingBias.None) {
				var linkTick = link.TickPeriod;
				var devicePeriod = (int)(publisher[0].Station.Device?.IsochronousBasePeriod ?? linkTick).Ticks;
				var linkTicks = (int)linkTick.Ticks;
				var publishSpeed = publisher.Speed;
				// Packets per link tick. Example: downsampling 2, device period 10000 ticks, 5
				// samples per packet, link tick 10000 ticks and upsampling 5 give
				// 2*10000*5/(10000*5) = 2. Integer division truncates, so a result below one link
				// tick becomes 0.
				packetTimeIncrement = publisher.Downsampling * devicePeriod * publishSpeed.SamplesPerPacket / (linkTicks * publishSpeed.Upsampling);
				var configuredHorizon = 0;
				Settings.Instance.Validate<TimeSpan>(nameof(Settings.OutOfOrderHorizon), value => {
					// Duration() makes a negative setting count by its magnitude, but the check
					// below still rejects any value that is not positive.
					configuredHorizon = (int)(value.Duration().Ticks / linkTick.Ticks);
					// A horizon shorter than one link tick truncates to 0, and that is rejected
					// just like a non-positive value.
					if (value <= TimeSpan.Zero || configuredHorizon == 0)
						throw new ArgumentOutOfRangeException("The out-of-order packet horizon needs to be positive.", (Exception)null);
				});
				horizon = configuredHorizon;
				sortOne = false;
			}
			else {
				packetTimeIncrement = 0;
				horizon = 0;
				// When the link orders packets itself, no time-based reordering is done; only a
				// base-bin bias with upsampling above 1 sorts single packets.
				sortOne = bias == TriaLinkOrderingBias.BaseBin && publisher.Speed.Upsampling > 1;
			}

			return packetTimeIncrement;
		}
		#endregion

		#region fields
		private bool _dropOutdatedPackets;

		private Timestamp? _mostRecentDisableTime;

		// This should be set to false after spotting data. This flag supports up to one trigger data scenario.
		private bool _hasMoreData;
		#endregion

		#region construction
		/// <summary>Initializes a new instance of the <see cref="ClientSubscription{THandler}"/> class.
		/// For internal use only.
		/// </summary>
		protected ClientSubscription(SubscriptionManager manager, SubscriptionPurpose purpose, IPublisher publisher, PacketBuffer packetBuffer)
			: base(manager, purpose, publisher) {
			_packetBuffer = packetBuffer ?? throw new ArgumentNullException(nameof(packetBuffer));
			_packetsAvailableEventHandler = OnPacketsAvailable;
		}

		/// <summary>Creates and subscribes a new subscription.
		/// For internal use only.
		/// </summary>
		/// <exception cref="SubscriptionException"></exception>
		internal static ClientSubscription<THandler> Create(SubscriptionManager manager, bool doRegister, SubscriptionPurpose purpose, int dequeueChunkSize, TimeSpan timeout, IPublisher publisher) {
			bool sortOne;
			int horizon;
			var packetTimeIncrement = CalculatePacketTimeIncrement(purpose, publisher, out sortOne, out horizon);
			var packetBuffer = new PacketBuffer(timeout, dequeueChunkSize, DEFAULT_BUFFER_SIZE, sortOne, packetTimeIncrement, horizon);
			var subscription = new ClientSubscription<THandler>(manager, purpose, publisher, packetBuffer);
			if (doRegister)
				manager.Register(subscription);
			// Set after Subscribe would be too late, because Dispose on a failed Subscribe needs
			// to know whether the manager holds this subscription.
			subscription._registered = doRegister;
			try {
				subscription.Subscribe();
			}
			catch (SubscriptionException) {
				subscription.Dispose();
				throw;
			}
			// The callback is attached only after a successful Subscribe, so a disposed
			// subscription never receives packets.
			subscription.TriaLinkSubscription.SubscriptionChunkCallback = subscription.HandlePacket;
			return subscription;
		}

		/// <summary>Creates and subscribes a new subscription whose buffer holds the given duration in milliseconds.
		/// For internal use only.
		/// </summary>
		/// <exception cref="SubscriptionException"></exception>
		internal static ClientSubscription<THandler> Create(SubscriptionManager manager, bool doRegister, SubscriptionPurpose purpose, TimeSpan timeout, int bufferCapacity, IPublisher publisher) {
			if (bufferCapacity < 0) {
				ArgumentExceptionHelper.ThrowOutOfRange("bufferCapacity", bufferCapacity, "Capacity must be true positive.");
				// Exception thrown here.
			}
			bool sortOne;
			int horizon;
			var packetTimeIncrement = CalculatePacketTimeIncrement(purpose, publisher, out sortOne, out horizon);
			// The dequeue chunk holds about 500 samples' worth of packets and is never below 1,
			// even when downsampling exceeds 500.
			var packetBuffer = new PacketBuffer(timeout, Math.Max(1, 500 / publisher.Downsampling), CalculateBufferCapacity(bufferCapacity, publisher), sortOne, packetTimeIncrement, horizon);
			var subscription = new ClientSubscription<THandler>(manager, purpose, publisher, packetBuffer);
			if (doRegister)
				manager.Register(subscription);
			subscription._registered = doRegister;
			try {
				subscription.Subscribe();
			}
			catch (SubscriptionException) {
				subscription.Dispose();
				throw;
			}
			subscription.TriaLinkSubscription.SubscriptionChunkCallback = subscription.HandlePacket;
			return subscription;
		}
		#endregion

		/// <summary>Disables further transmissions of the subscription.</summary>
		public override Timestamp Disable() {
			var disableTime = base.Disable();

			// The timestamp from base.Disable is used only when the device reports enable dates;
			// otherwise the station clock stands in for the disable time.
			if (IsEnableDateSupported) {
				_mostRecentDisableTime = disableTime;
			} else {
				// With FW4-, the disable time must be captured by the time of the latest polling.
				_mostRecentDisableTime = Publisher[0].Station.CurrentTime;
			}

			return disableTime;
		}

		/// <summary>Disables further transmissions of the subscription
		/// and optionally wait until all remaining packets are received.
		/// </summary>
		/// <remarks>Disables transmissions of the subscription immediately.
		/// If <paramref name="purge"/> is true, the method will block until all pending packets
		/// are received (if disabling is still in progress), i.e. the time required until 
		/// the method returns is undefined. 
		/// If <paramref name="purge"/> is false, any remaining/pending packets may arrive 
		/// some time after the disabling, and must be disposed of.
		/// </remarks>
		/// <param name="purge">If true, remaining data will be retrieved,
		/// if false, remaining data will be silently discarded.</param>
		/// <returns>
		/// The timestamp when the disabling occurred.
		/// </returns>
		public Timestamp Disable(bool purge) {
			var disableTime = Disable();
			if (purge) {
				// Clears the flag and sleeps 10 ms until no HandlePacket call has set it again in
				// the meantime, so the wait ends after the first quiet 10 ms window.
				do {
					_hasMoreData = false;
					Thread.Sleep(10);
				} while (_hasMoreData);
			}
			return disableTime;
		}

		private readonly PacketBuffer _packetBuffer;
		private readonly EventHandler _packetsAvailableEventHandler;
		private ManualResetEvent _waitSignal;
		private readonly object _triggerLock = new object();
		private THandler _handler;
		private bool _triggerMet;
		private bool _disposed;
		private SubscriptionNotification _notification = SubscriptionNotification.OnPacketsAvailable;

		/// <summary>Releases all unmanaged resources and optionally managed resources.</summary>
		protected override void Dispose(bool disposing) {
			try {
				if (!_disposed) {
					_disposed = true;
					if (disposing) {
						// Switching notification to Never detaches the buffer event before the
						// buffer is disposed.
						Notification = SubscriptionNotification.Never;
						if (_waitSignal is not null)
							_waitSignal.Close();
						_packetBuffer?.Dispose();
					}
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}


		private void SubscribeHandler() {
			_packetBuffer.PacketsAvailable += _packetsAvailableEventHandler;
			_packetBuffer.EnqueueEnabled = true;
		}

		private void UnsubscribeHandler() {
			// Stops enqueuing before detaching, so no packets collect without a listener.
			_packetBuffer.EnqueueEnabled = false;
			_packetBuffer.PacketsAvailable -= _packetsAvailableEventHandler;
		}

		private void OnPacketsAvailable(object sender, EventArgs args) => _handler.ProcessPackets();

		#region IClientSubscription

		ISubscriptionHandler IClientSubscription.Handler {
			get => Handler;
			set {
				try {
					Handler = (THandler)value;
				}
				catch (InvalidCastException exception) {
					ArgumentExceptionHelper.Throw(string.Format(CultureInfo.InvariantCulture, "Handler is of type {0}, but is expected to be of type {1}", value.GetType().Name, typeof(THandler)), nameof(value), exception);
				}
			}
		}

		#region protected static
		protected static int CalculateBufferCapacity(int durationMilliseconds, IPublisher publisher) {
			var speed = publisher.Speed;
			var device = publisher[0].Station.Device;
			var devicePeriod = device is null ? publisher.Link.TickPeriod.Ticks : device.IsochronousBasePeriod.Ticks;
			// Converts milliseconds into a packet count. Example: 1000 ms, upsampling 5,
			// downsampling 2, 5 samples per packet and a 10000-tick period give
			// 1000*5*10^7/(1000*2*5*10000) = 500. The long cast keeps the intermediate product
			// from overflowing.
			return (int)((long)durationMilliseconds * speed.Upsampling * TimeSpan.TicksPerSecond / (1000L * publisher.Downsampling * speed.SamplesPerPacket * devicePeriod));
		}
		#endregion

		protected void HandlePacket(TamValue32[] packet) {
			if (!_disposed) {
				// Marks activity for Disable(purge); the barrier makes the write visible to the
				// polling thread.
				_hasMoreData = true;
				Thread.MemoryBarrier();
				// After a re-enable, packets stamped at or before the last disable time are
				// discarded until the first newer one arrives, and then filtering switches off.
				if (_dropOutdatedPackets) {
					if (packet.Timestamp().CompareTo(_mostRecentDisableTime.Value) > 0)
						_dropOutdatedPackets = false;
					else return;
				}

				if (!_triggerMet) {
					// Locking together with WaitForTrigger stops a newly created wait signal
					// from missing a trigger that was already met.
					lock (_triggerLock) {
						_waitSignal?.Set();
						_triggerMet = true;
					}
				}
				_packetBuffer.Receive(packet);
			}
		}
		#endregion

		public sealed override Timestamp Enable(PublicationCommand triggerCondition, ISubscribable trigger, TamValue32 triggerLevel) {
			lock (this) {
				switch (State) {
					case SubscriptionState.Disposed:
						throw new ObjectDisposedException(GetType().Name);

					case SubscriptionState.Subscribed:
					case SubscriptionState.Enabling:
						// Enqueuing is paused while the drop flag is set, so no packet is judged
						// by a half-updated state.
						PacketSender.EnqueueEnabled = false;
						_dropOutdatedPackets = _mostRecentDisableTime != null;
						PacketSender.EnqueueEnabled = true;
						// Only conditional triggers reset the trigger state; an unconditional
						// enable keeps earlier trigger status.
						if (triggerCondition != PublicationCommand.Unconditional && triggerCondition != default(PublicationCommand)) {
							_triggerMet = false;
							_waitSignal?.Reset();
						}
						return base.Enable(triggerCondition, trigger, triggerLevel);

					case SubscriptionState.Unsubscribed:
					case SubscriptionState.Unsubscribing:
					case SubscriptionState.Disabling:
					case SubscriptionState.Enabled:
						throw new InvalidOperationException("The subscription state must be \"Subscribed\" or \"Enabling\", not \"" + State + "\" to allow enabling.");

					default:
						throw new InvalidOperationException("Internal error: unknown subscription state \"" + State + "\".");
				}
			}
		}

		public override void Unsubscribe() {
			_packetBuffer.EnqueueEnabled = false;
			base.Unsubscribe();
		}

		/// <summary>Gets the sender of the packets.</summary>
		public IPacketSender PacketSender => _packetBuffer;



		/// <summary>Gets or sets the callback interface for packet handling.</summary>
		/// <value>The callback interface for packet handling.</value>
		/// <remarks>Handler notification must be <see cref="SubscriptionNotification.OnPacketsAvailable"/>.</remarks>
		public THandler Handler {
			get => _handler;
			set {
				// Event wiring changes only while notification is OnPacketsAvailable; with Never
				// the handler is stored but never attached.
				if (_notification == SubscriptionNotification.OnPacketsAvailable && !ReferenceEquals(_handler, value)) {
					if (_handler is not null)
						UnsubscribeHandler();
					if (value is not null)
						SubscribeHandler();
				}
				_handler = value;
			}
		}


		/// <summary>Gets or sets the subscription notification.</summary>
		/// <value>The subscription notification.</value>
		public SubscriptionNotification Notification {
			get => _notification;
			set {
				if (_handler != null) {
					if (_notification == SubscriptionNotification.OnPacketsAvailable && value == SubscriptionNotification.Never)
						UnsubscribeHandler();
					else if (_notification == SubscriptionNotification.Never && value == SubscriptionNotification.OnPacketsAvailable)
						SubscribeHandler();
				}
				else if (value == SubscriptionNotification.OnPacketsAvailable)
					throw new InvalidOperationException($"Cannot set notification to {nameof(SubscriptionNotification.OnPacketsAvailable)} when the handler is a null value");
				_notification = value;
			}
		}
		public bool WaitForTrigger(TimeSpan maximalWaitingPeriod) {
			if (_waitSignal is null) {
				// The signal is created lazily, and a trigger that was already met is copied into
				// it under the same lock that HandlePacket uses.
				lock (_triggerLock) {
					_waitSignal = new ManualResetEvent(initialState: false);
					if (_triggerMet)
						_waitSignal.Set();
				}
			}
			// Returns false at once when the subscription is not enabled, without waiting.
			return Enabled && _waitSignal.WaitOne(maximalWaitingPeriod, false);
		}
	}
}
