/*
 * Wraps one low-level Tria-Link subscription with a state machine: Unsubscribed, Subscribed,
 * Enabling, Enabled, Disabling, Unsubscribing and Disposed. Create builds the object, optionally
 * registers it with the SubscriptionManager and calls Subscribe, which opens the underlying
 * subscription. Enable and Disable move between Subscribed and Enabled, and Unsubscribe walks back
 * down to Unsubscribed. Each public transition locks the instance, rejects states it does not
 * accept, and wraps low-level failures in SubscriptionException. When a low-level call fails
 * inside Enable or Disable, the state is restored to what it was before the call. Static helpers
 * choose the Tria-Link endpoint and refuse, or only log, devices whose clocks are not
 * synchronized.
 */
namespace Melbenex.Tam.Subscriptions {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Melbenex.Collections;
	using Melbenex.Diagnostics;
	using Melbenex.Properties;
	using Melbenex.TriaLink;
	using Melbenex.TriaLink.Subscriptions;

	/// <summary>
	/// Implements the <see cref="ISubscription"/> interface.
	/// </summary>
	class Subscription : ISubscription {

		#region Construction

		/// <summary>
		/// Registration happens before Subscribe, and _registered is set before it too. If
		/// Subscribe fails, Dispose can then unregister the object and release any partial
		/// Tria-Link subscription before the exception is rethrown.
		/// </summary>
		internal static Subscription Create(SubscriptionManager manager, bool doRegister, SubscriptionPurpose purpose, IPublisher publisher, params Subscriber[] subscribers) {
			var subscription = new Subscription(manager, purpose, publisher, subscribers);
			if (doRegister) {
				subscription._manager.Register(subscription);
			}
			// Dispose reads this flag to decide whether Unregister is needed, so it must match
			// what was actually done above.
			subscription._registered = doRegister;
			try {
				subscription.Subscribe();
			} catch (SubscriptionException) {
				subscription.Dispose();
				throw;
			}
			return subscription;
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="manager"> the <see cref="ISubscriptionManager"/> providing this subscription. </param>
		/// <param name="purpose"> the subscription purpose. </param>
		/// <param name="publisher"> the <see cref="IPublisher"/>. </param>
		/// <param name="subscribers"> one <see cref="ISubscriber"/> for each station. </param>
		/// <exception cref="ArgumentException"> If the publisher's and subscribers' stations don't share the Tria-Link. </exception>
		/// <exception cref="ArgumentException"> If two subscribers are from the same station. </exception>
		protected Subscription(SubscriptionManager manager, SubscriptionPurpose purpose, IPublisher publisher, params Subscriber[] subscribers) {
			if (publisher == null) {
				throw new ArgumentNullException(nameof(publisher));
			}
			var link = publisher.Link;
			if (link == null) {
				throw new ArgumentNullException(nameof(publisher), "The publisher's Tria-Link must be defined.");
			}
			if (subscribers == null) {
				throw new ArgumentNullException(nameof(subscribers));
			}
			// Maps each station to the index of the first subscriber seen for it, so a duplicate
			// can name both positions. For example, subscribers 0 and 2 on one station give
			// "indexes 0 and 2".
			var stations = new Dictionary<TamStation, int>();
			var count = 0;
			foreach (var subscriber in subscribers) {
				if (subscriber == null) {
					throw new ArgumentNullException(nameof(subscribers), "The subscriber at index " + count + " must be defined.");
				}
				if (link != subscriber.Station.Link) {
					throw new ArgumentException("The subscriber at index " + count + " must belong to the same Tria-Link as the publisher.", nameof(subscribers));
				}
				if (subscriber.Station == null) {
					throw new ArgumentNullException(nameof(subscribers), "The station of the subscriber at index " + count + " must be defined.");
				}
				if (stations.ContainsKey(subscriber.Station)) {
					throw new ArgumentException("The subscribers at indexes " + stations[subscriber.Station] + " and " + count + " must belong to different stations.", nameof(subscribers));
				}
				stations[subscriber.Station] = count;
				count++;
			}
			// Runs before any field is assigned, so a refused clock check leaves no half-built
			// object. Each participant with at least one entry contributes the device of its first
			// entry's station. Participants whose device is null are skipped.
			if (subscribers.Length != 0) {
				ForbidOrWarnLocalClock(Melbenex.Collections.EnumerableExtensions.Concat<ISubscriptionParticipant>((ISubscriptionParticipant)publisher, subscribers).Where(participant => participant.Count > 0).Select(
					participant => new { participant, device = participant[0].Station.Device }).Where(a => a.device != null).Select(a => a.device));
			}

			_manager = manager ?? throw new ArgumentNullException(nameof(manager));
			Purpose = purpose;
			this.Publisher = publisher;
			// Copies the array into a read-only list, so later changes to the caller's array do
			// not reach Subscribers.
			Subscribers = new List<ISubscriber>(subscribers).AsReadOnly();
			State = SubscriptionState.Unsubscribed;
		}

		#endregion Construction

		#region State

		/// <summary>
		/// Gets the state of this subscription.
		/// </summary>
		public SubscriptionState State { get; private set; }

		#endregion State

		#region IMonitoringSubscription implementation

		/// <inheritdoc/>
		public ISubscriptionManager Manager => _manager;

		/// <inheritdoc/>
		public bool Enabled => State == SubscriptionState.Enabled;

		/// <inheritdoc/>
		public PublicationCommand TriggerCondition {
			// Holds only the value last passed to Enable; any other state throws.
			get {
				if (!Enabled) {
					throw new InvalidOperationException("The trigger condition is only valid when the subscription is enabled.");
				}
				return _triggerCondition;
			}
		}

		/// <inheritdoc/>
		public ISubscribable Trigger {
			get {
				if (!Enabled) {
					throw new InvalidOperationException("The trigger is only valid when the subscription is enabled.");
				}
				return _trigger;
			}
		}

		/// <inheritdoc/>
		public TamValue32 TriggerLevel {
			get {
				if (!Enabled) {
					throw new InvalidOperationException("The trigger level is only valid when the subscription is enabled.");
				}
				return _triggerLevel;
			}
		}

		/// <inheritdoc/>
		public IList<ISubscriber> Subscribers { get; }

		/// <inheritdoc/>
		public Timestamp Enable() =>
			Enable(PublicationCommand.Unconditional, null, (TamValue32)0);

		/// <inheritdoc/>
		public virtual Timestamp Enable(PublicationCommand triggerCondition, ISubscribable trigger, TamValue32 triggerLevel) {
			lock (this) {
				// Trigger checks apply only to conditional modes. Off needs no trigger, and any
				// value not listed in the switch is rejected as an internal error.
				if (triggerCondition != PublicationCommand.Unconditional) {
					switch (triggerCondition) {
						case PublicationCommand.Unconditional:
						case PublicationCommand.Off:
							break;
						case PublicationCommand.AboveLevel:
						case PublicationCommand.RaisingEdge:
						case PublicationCommand.BelowLevel:
						case PublicationCommand.FallingEdge:
						case PublicationCommand.AnyEdge:
						case PublicationCommand.AnyEdgeEvent:
							if (trigger == null) {
								throw new ArgumentNullException(nameof(trigger), "Trigger must be defined if trigger condition is " + triggerCondition + ".");
							}
							// The trigger must live on the same station as the publisher's first
							// entry.
							if (trigger.Station != Publisher[0].Station) {
								throw new ArgumentException("Trigger must be related to the same station.", nameof(trigger));
							}
							if (trigger.ValueType == null) {
								throw new ArgumentException("Trigger's value type must be defined if trigger condition is " + triggerCondition + ".", nameof(trigger));
							}
							break;
						default:
							throw new ArgumentException("Internal error: unknown trigger condition " + triggerCondition + ".");
					}
				}

				// Enabling is only accepted from Subscribed or Enabling; every other state throws.
				// The parameters are validated above before the state is checked.
				switch (State) {
					case SubscriptionState.Disposed:
						throw new ObjectDisposedException(GetType().Name);
					case SubscriptionState.Unsubscribed:
					case SubscriptionState.Unsubscribing:
					case SubscriptionState.Disabling:
					case SubscriptionState.Enabled:
						throw new InvalidOperationException("The subscription state must be \"Subscribed\" or \"Enabling\", not \"" + State + "\" to allow enabling.");
					case SubscriptionState.Subscribed:
					case SubscriptionState.Enabling:

						_triggerCondition = triggerCondition;
						_trigger = trigger;
						_triggerLevel = triggerLevel;

						// With no trigger, the offset is 0 and the type is Integer. Otherwise the
						// trigger's CLR value type decides: float, Float40, double, bool, and int
						// or any enum, which counts as Integer. Any other type is refused after
						// the trigger fields have already been stored.
						var triggerDataType = TriggerDataType.Integer;
						var triggerOffset = 0U;
						if (trigger != null) {
							triggerOffset = trigger.Offset;
							var valueType = trigger.ValueType;
							if (valueType == typeof(float)) {
								triggerDataType = TriggerDataType.Float;
							} else if (valueType == typeof(Float40)) {
								triggerDataType = TriggerDataType.Float40;
							} else if (valueType == typeof(double)) {
								triggerDataType = TriggerDataType.Double;
							} else if (valueType == typeof(bool)) {
								triggerDataType = TriggerDataType.Boolean;
							} else if (valueType == typeof(int) || valueType.IsEnum) {
								triggerDataType = TriggerDataType.Integer;
							} else {
								throw new ArgumentException("The trigger's value type must be a float, Float40, double, bool, int, or enum, but not a " + trigger.ValueType.Name + ".", nameof(trigger));
							}
						}

						// While the low-level call runs, the state is Enabling. On one of the
						// listed exceptions it falls back to Subscribed, so the caller may retry;
						// any other exception type leaves it at Enabling.
						State = SubscriptionState.Enabling;
						Timestamp firstTimestamp;
						try {
							firstTimestamp = TriaLinkSubscription.Enable(triggerCondition, triggerOffset, triggerDataType, triggerLevel);
						} catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException || ex is ArgumentOutOfRangeException || ex is TriaLinkException) {
							State = SubscriptionState.Subscribed;
							throw new SubscriptionException(_manager, "The subscription could not be enabled.", ex);
						}
						State = SubscriptionState.Enabled;
						return firstTimestamp;
					default:
						throw new InvalidOperationException("Internal error: unknown subscription state \"" + State + "\".");
				}
			}
		}

		/// <inheritdoc/>
		public virtual Timestamp Disable() {
			// Disable is accepted in Subscribed and Enabled. From Subscribed it does nothing and
			// returns Timestamp.MinValue, because nothing is enabled at the Tria-Link level.
			lock (this) {
				switch (State) {
					case SubscriptionState.Disposed:
						throw new ObjectDisposedException(GetType().Name);
					case SubscriptionState.Unsubscribed:
					case SubscriptionState.Unsubscribing:
					case SubscriptionState.Enabling:
					case SubscriptionState.Disabling:
						throw new InvalidOperationException("The subscription state must be \"Enabled\", not \"" + State + "\" to allow disabling.");
					case SubscriptionState.Subscribed:
					case SubscriptionState.Enabled: {
							var lastTimestamp = Timestamp.MinValue;
							if (State != SubscriptionState.Subscribed) {
								State = SubscriptionState.Disabling;
								// If the low-level disable fails with a listed exception, the
								// state goes back to Enabled, so the object still reflects the
								// running subscription.
								try {
									lastTimestamp = TriaLinkSubscription.Disable();
								} catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException || ex is TriaLinkException) {
									State = SubscriptionState.Enabled;
									throw new SubscriptionException(_manager, "The subscription could not be disabled.", ex);
								}
							}

							State = SubscriptionState.Subscribed;
							return lastTimestamp;
						}
					default:
						throw new InvalidOperationException("Internal error: unknown subscription state \"" + State + "\".");
				}
			}
		}

		#endregion IMonitoringSubscription implementation

		#region ISubscriptionBase implementation

		/// <inheritdoc/>
		public virtual void Unsubscribe() {
			// The goto chain steps down one level at a time. Enabled first disables, which works
			// because the lock is re-entrant. Subscribed, and a repeated Unsubscribing, mark
			// Unsubscribing. The final case calls the Tria-Link layer only when the subscription
			// was not already Unsubscribed.
			lock (this) {
				switch (State) {
					case SubscriptionState.Enabled:
						Disable();
						goto case SubscriptionState.Subscribed;
					case SubscriptionState.Unsubscribing:
					case SubscriptionState.Subscribed:
						State = SubscriptionState.Unsubscribing;
						goto case SubscriptionState.Unsubscribed;
					case SubscriptionState.Disposed:
						throw new ObjectDisposedException(GetType().Name);
					case SubscriptionState.Enabling:
					case SubscriptionState.Disabling:
						throw new InvalidOperationException("Internal error: unexpected subscription state \"" + State + "\".");
					case SubscriptionState.Unsubscribed:
						{
							// Unsubscribed on entry means there is nothing to close, so a repeated
							// call is a no-op. If the low-level call throws, the state stays
							// Unsubscribing, and a later call goes through this path again.
							if (State != SubscriptionState.Unsubscribed) {
								try {
									TriaLinkSubscription.Unsubscribe();
								} catch (ObjectDisposedException ex) {
									throw new SubscriptionException(_manager, "The subscription could not be unsubscribed.", ex);
								} catch (InvalidOperationException ex) {
									throw new SubscriptionException(_manager, "The subscription could not be unsubscribed.", ex);
								} catch (TriaLinkException ex) {
									throw new SubscriptionException(_manager, "The subscription could not be unsubscribed.", ex);
								}
							}
							State = SubscriptionState.Unsubscribed;
							break;
						}
					default:
						throw new InvalidOperationException("Internal error: unknown subscription state \"" + State + "\".");
				}
			}
		}

		#endregion ISubscriptionBase implementation

		/// <inheritdoc/>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose can be called any number of times; only the first call acts. When called with
		/// disposing false, the manager and the Tria-Link subscription are left untouched and only
		/// the state is set.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock (this) {
				if (State != SubscriptionState.Disposed) {
					if (disposing) {
						if (_registered) {
							_manager.Unregister(this);
						}
						TriaLinkSubscription?.Dispose();
					}
					State = SubscriptionState.Disposed;
				}
			}
		}

		/// <summary>
		/// Null until Subscribe succeeds; set only by Subscribe.
		/// </summary>
		internal Melbenex.TriaLink.Subscriptions.Subscription TriaLinkSubscription { get; private set; }

		public IPublisher Publisher { get; }

		readonly SubscriptionManager _manager;
		public SubscriptionPurpose Purpose { get; }

		PublicationCommand _triggerCondition;
		ISubscribable _trigger;
		TamValue32 _triggerLevel;
		/// <summary>
		/// True only when Create registered this instance with the manager.
		/// </summary>
		protected bool _registered;

		/// <summary>
		/// Casts to the concrete TamDevice, so any other ITamDevice implementation throws
		/// InvalidCastException.
		/// </summary>
		internal static bool DeviceSupportsLocalClock(ITamDevice device) =>
			((TamDevice)device).Reg.IsStandalone != null;

		/// <summary>
		/// EventTracking always uses endpoint One. Otherwise One is chosen only when downsampling
		/// is at least 10 and the link lacks endpoint 2. For example, downsampling 20 without
		/// endpoint 2 gives One, while downsampling 1 gives Two.
		/// </summary>
		internal static TriaLinkEndpointType ChooseEndpoint(SubscriptionPurpose purpose, IPublisher publisher) {
			if (purpose == SubscriptionPurpose.EventTracking) {
				return TriaLinkEndpointType.One;
			} else if (publisher.Downsampling >= 10 && !publisher.Link.HasEndpoint2) {
				return TriaLinkEndpointType.One;
			} else {
				return TriaLinkEndpointType.Two;
			}
		}

		/// <summary>
		/// Startup settings are read only when DeviceSupportsLocalClock says the device has that
		/// capability. A read timeout becomes a SubscriptionException, so callers deal with a
		/// single exception type.
		/// </summary>
		internal static bool DeviceRunsWithLocalClock(ITamDevice device) {
			if (DeviceSupportsLocalClock(device)) {
				try {
					return device.ReadStartupSettings().UseLocalClock;
				} catch (TimeoutException ex) {
					throw new SubscriptionException("Couldn't determine whether a device's clock is synchronized.", ex);
				}
			} else {
				return false;
			}
		}

		internal static void ForbidOrWarnLocalClock(IEnumerable<ITamDevice> devices) {
			// ToArray forces every device to be checked before any error is built, so all
			// unsynchronized devices go into one combined exception.
			var devicesWithLocalClock = devices.Where(DeviceRunsWithLocalClock).ToArray();
			try {
				devicesWithLocalClock.Select(
					deviceWithLocalClock => new SubscriptionException(deviceWithLocalClock.Station.Link.SubscriptionManager, deviceWithLocalClock.ShortDescriptionOrName + " is not synchronized with the other devices. Consider changing the clock source in the startup settings of that device to the global Tria-Link clock."))
					.ThrowCombined(ex => new SubscriptionException("At least one device clock is not synchronized. Error treatment is dependent on the Melbenex.Tam.AllowUnsynchronizedSubscriptions application setting.", ex));
			} catch (SubscriptionException ex) {
				// The application setting decides the outcome: when set, the combined error is
				// only logged as a warning and the subscription goes ahead; otherwise it
				// propagates to the caller.
				if (Settings.Instance.AllowUnsynchronizedSubscriptions) {
					Log.Warn(ex.FullMessage());
				} else {
					throw;
				}
			}
		}

		/// <summary>
		/// Subscribe is only valid from Unsubscribed. Create calls it right after construction.
		/// </summary>
		protected void Subscribe() {
			lock (this) {
				switch (State) {
					case SubscriptionState.Disposed:
						throw new ObjectDisposedException(GetType().Name);
					case SubscriptionState.Unsubscribing:
					case SubscriptionState.Subscribed:
					case SubscriptionState.Enabling:
					case SubscriptionState.Disabling:
					case SubscriptionState.Enabled:
						throw new InvalidOperationException("The subscription state must be \"Unsubscribed\", not \"" + State + "\" to allow subscribing.");
					default:
						throw new InvalidOperationException("Internal error: unknown subscription state \"" + State + "\".");

					case SubscriptionState.Unsubscribed:
						var endpoint = ChooseEndpoint(Purpose, Publisher);
						// Each Subscriber is unwrapped to its Tria-Link counterpart. The cast
						// holds because the constructor only accepts Subscriber instances.
						var subcribers = new Melbenex.TriaLink.Subscriptions.Subscriber[Subscribers.Count];
						for (var i = 0; i < Subscribers.Count; ++i) {
							subcribers[i] = ((Subscriber)Subscribers[i]).TriaLinkSubscriber;
						}
						try {
							// The subscription is opened through the protocol-level manager of
							// this manager's link, using the publisher's speed and downsampling
							// and the endpoint chosen above.
							TriaLinkSubscription = _manager.Link.Protocol.SubscriptionManager.Subscribe(
								null,
								Publisher.TriaLinkPublisher,
								endpoint,
								Publisher.Speed.Speed,
								Publisher.Downsampling,
								subcribers);
						} catch (ArgumentNullException ex) {
							throw new SubscriptionException(_manager, "Failed to create a Tria-Link subscription.", ex);
						} catch (ArgumentException ex) {
							throw new SubscriptionException(_manager, "Failed to create a Tria-Link subscription.", ex);
						} catch (TriaLinkException ex) {
							throw new SubscriptionException(_manager, "Failed to create a Tria-Link subscription.", ex);
						}
						// A null result is treated as a failure too, so the state only becomes
						// Subscribed when a real Tria-Link subscription exists.
						if (TriaLinkSubscription == null) {
							throw new SubscriptionException(_manager, "Failed to create a Tria-Link subscription.");
						}
						State = SubscriptionState.Subscribed;
						break;
				}
			}
		}

		public bool IsEnableDateSupported => TriaLinkSubscription.IsEnableDateSupported;

	}
}
