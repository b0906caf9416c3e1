/*
 * Builds a set of client subscriptions from publishers and drives them as one unit. CreateMembers
 * validates the arguments, GroupAndPad buckets the publishers' subscribables by station,
 * downsampling and speed and splits each bucket into subscription-sized groups, and each group
 * becomes one Publisher and one ClientSubscription with a handler. If one of those subscriptions
 * fails, the ones already created are rolled back. The constructor then registers the group with
 * the manager and sets State to Subscribed. Enable, Disable, Unsubscribe and Dispose each lock the
 * instance, check and advance State, and apply the operation to every member, turning member
 * failures into a SubscriptionException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Melbenex.Collections;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Subscriptions {

	/// <summary>
	/// Represents a collection of subscription objects.
	/// </summary>
	internal sealed class SubscriptionGroup<THandler> : ReadOnlyCollection<IClientSubscription<THandler>>,
		ISubscriptionGroup<THandler>
		where THandler : class, ISubscriptionHandler {

		public const int ValuesPerHighspeedSubscription = 1;

		/// <summary>
		/// Passed as the purpose to every ClientSubscription.Create call in CreateMembers.
		/// </summary>
		private const SubscriptionPurpose Purpose = SubscriptionPurpose.DataLogging;

		/// <summary>
		/// Registered in the constructor, unregistered in Dispose, and passed to every
		/// SubscriptionException this class throws.
		/// </summary>
		private readonly SubscriptionManager _manager;

		#region Constructors

		/// <summary>
		/// The base constructor receives the list from CreateMembers, so every subscription exists
		/// before Register runs. If CreateMembers throws, nothing is registered.
		/// </summary>
		internal SubscriptionGroup(
			SubscriptionManager manager,
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification, int dequeueChunkSize, TimeSpan timeout, int bufferCapacity, params IPublisher[] publishers
		) : base(CreateMembers(manager, subscriptionHandlerFactory, notification, dequeueChunkSize, timeout, bufferCapacity, publishers)) {
			_manager = manager;
			_manager.Register(this);
			State = SubscriptionState.Subscribed;
		}

		/// <inheritdoc />
		public void Dispose() {
			// Calling Dispose a second time does nothing, because State is already Disposed. An
			// exception from Unregister other than ArgumentException propagates, and then members
			// stay undisposed and State is unchanged.
			lock (this)
				if (State != SubscriptionState.Disposed) {
					try {
						_manager.Unregister(this);
					} catch (ArgumentException) { // this instance wasn't in the list
					}
					foreach (var member in this)
						member.Dispose();
					State = SubscriptionState.Disposed;
				}
		}

		/// <summary>
		/// Publishers whose keys are equal (same TriaLink participant, downsampling and speed) have
		/// their subscribables merged into one bucket in GroupAndPad.
		/// </summary>
		private struct PublisherKey {
			private readonly Melbenex.TriaLink.Groups.TriaLinkStation _triaLinkStation;
			public ushort Downsampling { get; }
			public PublishSpeed Speed { get; }
			public PublisherKey(IPublisher publisher) {
				_triaLinkStation = publisher.TriaLinkPublisher.Participant;
				Downsampling = publisher.Downsampling;
				Speed = publisher.Speed;
			}
			public override bool Equals(object obj) => obj is PublisherKey && this == (PublisherKey)obj;
			public override int GetHashCode() {
				var hashCode = -473829449;
				hashCode = hashCode * -1521134295 + base.GetHashCode();
				hashCode = hashCode * -1521134295 + EqualityComparer<Melbenex.TriaLink.Groups.TriaLinkStation>.Default.GetHashCode(_triaLinkStation);
				hashCode = hashCode * -1521134295 + Downsampling.GetHashCode();
				hashCode = hashCode * -1521134295 + EqualityComparer<PublishSpeed>.Default.GetHashCode(Speed);
				return hashCode;
			}
			/// <summary>
			/// The station is compared with ==, and Downsampling and Speed are compared with their
			/// own == operators.
			/// </summary>
			public static bool operator ==(PublisherKey a, PublisherKey b) => a._triaLinkStation == b._triaLinkStation && a.Downsampling == b.Downsampling && a.Speed == b.Speed;
			public static bool operator !=(PublisherKey a, PublisherKey b) => !(a == b);
		}

		// Comparison of subscribable channels.
		private class SubscribableComparer : IComparer<ISubscribable> {

			// The singletons
			private static SubscribableComparer _ascendingSorter;
			private static SubscribableComparer _descendingSorter;

			/// <summary>
			/// Holds 1 for ascending or -1 for descending, and it multiplies the size comparison.
			/// </summary>
			private readonly int _order;

			private SubscribableComparer(bool ascending) {
				_order = ascending ? 1 : -1;
			}

			/// <summary>
			/// Gets the default comparer, which is the <see cref="AscendingSorter"/>.
			/// </summary>
			public static SubscribableComparer Default => AscendingSorter;

			/// <summary>
			/// Gets a singleton instance of an ascending channel sorter.
			/// </summary>
			public static SubscribableComparer AscendingSorter => _ascendingSorter ?? (_ascendingSorter = new SubscribableComparer(true));

			/// <summary>
			/// Gets a singleton instance of a descending channel sorter.
			/// </summary>
			public static SubscribableComparer DescendingSorter => _descendingSorter ?? (_descendingSorter = new SubscribableComparer(false));

			/// <summary>
			/// For sizes 4 and 8 this returns -1 with the ascending sorter and 1 with the
			/// descending sorter. Subscribables of equal size compare as 0.
			/// </summary>
			public int Compare(ISubscribable x, ISubscribable y) => _order * x.Size.CompareTo(y.Size);
		}

		/// <summary>
		/// Stores a list of subscribables.
		/// </summary>
		private class SubscribableGroup : List<ISubscribable> {

			/// <summary>
			/// Every split group inherits its bucket's key, and CreateMembers reads the
			/// downsampling and speed from it to build the Publisher.
			/// </summary>
			public PublisherKey Key { get; }

			public SubscribableGroup(PublisherKey publisherKey) {
				Key = publisherKey;
			}

			public SubscribableGroup(PublisherKey publisherKey, IEnumerable<ISubscribable> collection)
				: base(collection) {
				Key = publisherKey;
			}

			public SubscribableGroup(PublisherKey publisherKey, int capacity)
				: base(capacity) {
				Key = publisherKey;
			}
		}

		/// <summary>
		/// Sorts each bucket by ascending Size and then keeps taking from its end, so the largest
		/// remaining subscribables are placed first. Each pass of the while loop adds at least one
		/// new group to the result.
		/// </summary>
		private static List<SubscribableGroup> GroupAndPad(IPublisher[] publishers) {

			// Make publisher groups by key
			var publisherGroups = new Dictionary<PublisherKey, SubscribableGroup>();
			foreach (var publisher in publishers) {
				var key = new PublisherKey(publisher);
				if (!publisherGroups.ContainsKey(key))
					publisherGroups[key] = new SubscribableGroup(key);
				// Each publisher is enumerated as a sequence of subscribables, and all of them are
				// appended to the bucket for its key.
				publisherGroups[key].AddRange(publisher);
			}

			var result = new List<SubscribableGroup>();
			foreach (var pair in publisherGroups) {
				var key = pair.Key;
				var channelGroup = pair.Value;

				// Sort ascending
				channelGroup.Sort(SubscribableComparer.AscendingSorter);

				while (channelGroup.Count > 0) {
					var publisherSubscribableGroup = new SubscribableGroup(channelGroup.Key);
					result.Add(publisherSubscribableGroup);

					var lastMemberindex = channelGroup.Count - 1;
					// A Speed of 0 packs several subscribables into one group. Any other speed
					// gives each subscribable its own group.
					if (key.Speed.Speed == 0) {
						// Everything is a quarter word: fill up!
						const uint limit = 5;
						// j is the remaining budget of 5 quarter words, and Size/4 is a member's
						// cost. A member is taken only if its cost fits in j, but the index moves
						// down either way. Example with sizes [4,4,8,8]: 8 (j 5→3), 8 (3→1), 4
						// (1→0). The group is {8,8,4}, and [4] is left for the next pass.
						for (var j = limit; lastMemberindex >= 0 && j > 0; --lastMemberindex) {
							var quarterWords = channelGroup[lastMemberindex].Size / 4;
							if (quarterWords <= j) {
								publisherSubscribableGroup.Add(channelGroup[lastMemberindex]);
								// Removing at the current index leaves the lower indices
								// unchanged, so the downward scan stays valid.
								channelGroup.RemoveAt(lastMemberindex);
								j -= quarterWords;
							}
						}
					} else {
						// High speed subscription
						// remove the biggest one and pick up the lower
						var lastMember = channelGroup[lastMemberindex];
						publisherSubscribableGroup.Add(lastMember);
						channelGroup.RemoveAt(lastMemberindex);

						var lowWordSize = lastMember.Size;
						// A member wider than 4 bytes gets a second, separate group holding a
						// 4-byte HighWordSubscribable. Example: a size-8 member yields two groups.
						if (lowWordSize > 4) {
							var highWordStartOffset = lastMember.Offset;
							var secondAddress = TamStation.GetSecondAddress(highWordStartOffset);
							// HighWordSubscribable adds this difference back onto the member's
							// Offset, so its Offset equals secondAddress.
							var channelDifference = secondAddress - highWordStartOffset;
							var secondSubscribableGroup = new SubscribableGroup(channelGroup.Key);
							secondSubscribableGroup.Add(new HighWordSubscribable(lastMember, channelDifference));
							result.Add(secondSubscribableGroup);
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// We need the downsampling rate to adjust the dequeue chunk size in <see cref="ISubscriptionGroup"/>, so we know it
		/// at this point. Therefore, we can also create the subscriptions.
		/// </summary>
		private static IList<IClientSubscription<THandler>> CreateMembers(
			SubscriptionManager manager,
			ISubscriptionHandlerFactory<THandler> subscriptionHandlerFactory,
			SubscriptionNotification notification,
			int dequeueChunkSize, TimeSpan timeout,
			int bufferCapacity,
			IPublisher[] publishers
		) {
			if (subscriptionHandlerFactory == null)
				throw new ArgumentNullException(nameof(subscriptionHandlerFactory));
			if (publishers == null)
				throw new ArgumentNullException(nameof(publishers));
			if (publishers.Length < 1)
				throw new ArgumentException("At least one publisher must be provided.", nameof(publishers));
			foreach (var publisher in publishers) {
				if (publisher == null)
					throw new ArgumentNullException(nameof(publishers), "Publisher elements must be defined.");
				if (publisher.Link != manager.Link)
					throw new ArgumentException("All publishers must belong to the same Tria-Link as the manager.", nameof(publishers));
			}

			// A bufferCapacity of 0 selects the packet-skipping overload below, and that overload
			// needs dequeueChunkSize. Both being 0 leaves neither mode usable.
			if (dequeueChunkSize == 0 && bufferCapacity == 0)
				throw new ArgumentOutOfRangeException(
					nameof(dequeueChunkSize),
					"At least one of the dequeue chunk size and the buffer capacity must be greater than zero."
				);

			// Collects the distinct stations of all subscribables. When UniqueOrDefault yields
			// null, the stations' non-null devices are passed to ForbidOrWarnLocalClock.
			var stations = publishers.SelectMany((publisher) => publisher, (publisher, subscribable) => subscribable.Station).Distinct();
			var station = stations.UniqueOrDefault();
			if (station == null)
				Subscription.ForbidOrWarnLocalClock(from station1 in stations select new { station = station1, device = station1.Device } into a where a.device != null select a.device);
			var subscribableGroups = GroupAndPad(publishers);
			SubscriptionException exceptionButReturn = null;
			var subscriptions = new List<IClientSubscription<THandler>>();
			foreach (var subscribableGroup in subscribableGroups) {
				var publishSpeed = subscribableGroup.Key.Speed;
				// Each split group becomes one Publisher, and therefore one member subscription.
				var publisher = new Publisher(subscribableGroup.Key.Downsampling, publishSpeed.Speed, subscribableGroup.ToArray());
				try {
					IClientSubscription<THandler> subscription = null;
					if (bufferCapacity == 0) {
						var subscribable = publisher[0];
						var deviceStation = subscribable.Station;
						const int dummyPeriod = 1;
						// Converts the device's isochronous base period into link ticks. If Device
						// is null, the nullable division gives null and 1 is used.
						var isochronousBasePeriod = (int)(deviceStation.Device?.IsochronousBasePeriod.Ticks / deviceStation.Link.TickPeriod.Ticks ?? dummyPeriod);
						// Example: chunk 100, upsampling 1, period 2, 5 samples per packet,
						// downsampling 2 gives 100/20 = 5. A chunk of 101 gives 5.05, which rounds
						// up to 6.
						var packetSkipping = (int)Math.Ceiling(
							(double)(dequeueChunkSize * publishSpeed.Upsampling) /
							(isochronousBasePeriod * publishSpeed.SamplesPerPacket * subscribableGroup.Key.Downsampling));
						subscription = ClientSubscription<THandler>.Create(manager, false, Purpose, packetSkipping, timeout, publisher);
					} else
						subscription = ClientSubscription<THandler>.Create(manager, false, Purpose, timeout, bufferCapacity, publisher);
					// The subscription is added before its handler is created, so a failure in
					// CreateHandlerWithNotification still includes it in the rollback.
					subscriptions.Add(subscription);
					SubscriptionManager.CreateHandlerWithNotification(subscriptionHandlerFactory, notification, subscription);
				} catch (SubscriptionException ex) {
					// The first SubscriptionException stops creation of any further groups.
					exceptionButReturn = ex;
					break;
				}
			}
			if (exceptionButReturn != null) {
				// Rolls back the partial set: each created subscription is unsubscribed,
				// ObjectDisposedException and SubscriptionException are ignored, and the finally
				// block disposes every subscription before the original exception is rethrown.
				foreach (var subscription in subscriptions)
					try {
						subscription.Unsubscribe();
					} catch (ObjectDisposedException) {
					} catch (SubscriptionException) {
					} finally {
						subscription.Dispose();
					}
				throw exceptionButReturn;
			}

			// This list becomes the contents of the read-only collection.
			return subscriptions;
		}

		#endregion

		#region Interface Implementation

		/// <inheritdoc/>
		public ISubscriptionManager Manager => _manager;

		/// <inheritdoc/>
		public bool IsEnableDateSupported => this[Count - 1].IsEnableDateSupported;

		/// <inheritdoc/>
		public bool Enabled => State == SubscriptionState.Enabled;

		/// <inheritdoc/>
		public PublicationCommand TriggerCondition {
			get {
				if (!Enabled)
					throw new InvalidOperationException("The trigger condition is only valid when the subscription group is enabled.");
				if (Count < 1)
					throw new InvalidOperationException(
						$"The trigger condition is only valid when the subscription group has at least one subscription."
					);
				// The value comes from the first member only.
				return this[0].TriggerCondition;
			}
		}

		/// <inheritdoc/>
		public ISubscribable Trigger {
			get {
				if (!Enabled)
					throw new InvalidOperationException("The trigger is only valid when the subscription group is enabled.");
				if (Count < 1)
					throw new InvalidOperationException(
						$"The trigger condition is only valid when the subscription group has at least one subscription."
					);
				return this[0].Trigger;
			}
		}

		/// <inheritdoc/>
		public TamValue32 TriggerLevel {
			get {
				if (!Enabled)
					throw new InvalidOperationException("The trigger level is only valid when the subscription group is enabled.");
				if (Count < 1)
					throw new InvalidOperationException(
						$"The trigger condition is only valid when the subscription group has at least one subscription."
					);
				return this[0].TriggerLevel;
			}
		}

		/// <inheritdoc />
		public Timestamp Disable() => Disable(true);

		/// <inheritdoc />
		public SubscriptionState State { get; private set; } = SubscriptionState.Unsubscribed;

		/// <inheritdoc/>
		public Timestamp Enable() => Enable(PublicationCommand.Unconditional, null, 0);

		/// <inheritdoc/>
		public Timestamp Enable(PublicationCommand triggerCondition, ISubscribable trigger, TamValue32 triggerLevel) {
			// Stays Timestamp.MinValue if no member needs enabling. Otherwise it holds the
			// timestamp of the last member enabled.
			var result = Timestamp.MinValue;
			lock (this) {
				// Only conditions that compare above Unconditional need a trigger with a defined
				// ValueType. Unconditional skips these checks.
				if (triggerCondition > PublicationCommand.Unconditional)
					switch (triggerCondition) {
					case PublicationCommand.RaisingEdge:
					case PublicationCommand.FallingEdge:
					case PublicationCommand.AboveLevel:
					case PublicationCommand.BelowLevel:
					case PublicationCommand.AnyEdge:
					case PublicationCommand.AnyEdgeEvent:
						if (trigger == null)
							throw new ArgumentNullException(nameof(trigger), $"Trigger must be defined if trigger condition is {triggerCondition}.");
						if (trigger.ValueType == null)
							throw new ArgumentException(
								$"Trigger's value type must be defined if trigger condition is {triggerCondition}.",
								nameof(trigger)
							);
						break;
					default:
						throw new ArgumentException("Internal error: unknown trigger condition " + triggerCondition + ".");
					}

				switch (State) {
				case SubscriptionState.Subscribed:
				case SubscriptionState.Enabling:
					// Enabling is accepted as a starting state. If some members fail, the
					// exception below leaves State at Enabling, so a retry is allowed and skips
					// members that are already enabled.
					State = SubscriptionState.Enabling;
					break;
				case SubscriptionState.Disposed:
					throw new ObjectDisposedException(GetType().Name);
				case SubscriptionState.Unsubscribed:
				case SubscriptionState.Unsubscribing:
				case SubscriptionState.Disabling:
				case SubscriptionState.Enabled:
					throw new InvalidOperationException("The subscription group state must be \"Subscribed\" or \"Enabling\", not \"" + State + "\" to allow enabling.");
				default:
					throw new InvalidOperationException("Internal error: unknown subscription group state \"" + State + "\".");
				}

				Exception lastException = null;
				foreach (var subscription in this)
					if (!subscription.Enabled)
						try {
							// The trigger is passed only to members whose first subscribable sits
							// on the trigger's station. All other members are enabled
							// unconditionally.
							if (trigger != null && trigger.Station == subscription.Publisher[0].Station)
								result = subscription.Enable(triggerCondition, trigger, triggerLevel);
							else
								result = subscription.Enable();
						} catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException || ex is ArgumentException || ex is SubscriptionException) {
							// Every member is attempted, and only the first failure is kept as the
							// inner exception.
							if (lastException == null)
								lastException = ex;
						}
				if (lastException != null)
					throw new SubscriptionException(_manager, "Failed to enable some subscriptions in the group.", lastException);
				State = SubscriptionState.Enabled;
			}
			return result;
		}

		/// <inheritdoc/>
		public Timestamp Disable(bool purge) {

			// Calling Disable when State is already Subscribed is allowed and falls straight to
			// the member loop.
			var result = Timestamp.MinValue;
			lock (this) {
				switch (State) {
				case SubscriptionState.Enabling:
				case SubscriptionState.Disabling:
				case SubscriptionState.Enabled:
					State = SubscriptionState.Disabling;
					// If a member fails, State remains Disabling, so a later Disable call can
					// retry.
					goto case SubscriptionState.Subscribed;
				case SubscriptionState.Disposed:
					throw new ObjectDisposedException(GetType().Name);
				case SubscriptionState.Unsubscribed:
				case SubscriptionState.Unsubscribing:
					throw new InvalidOperationException("The subscription group state must be \"Enabled\", \"Enabling\" or \"Disabling\", not \"" + State + "\" to allow disabling.");
				default:
					throw new InvalidOperationException("Internal error: unknown subscription group state \"" + State + "\".");
				case SubscriptionState.Subscribed:

					if (purge) {
						try {
							// Disables every member in parallel, whatever its state, waits for all
							// of them, and returns the latest timestamp. Failures arrive as an
							// AggregateException and are wrapped.
							result = Task.WhenAll(this.Select(subscription => Task.Run(() => ((IClientSubscription)subscription).Disable(true)))).Result.Max();
						} catch (AggregateException ex) {
							throw new SubscriptionException(_manager, "Failed to disable some subscriptions in the group.", ex);
						}
					} else {
						var errors = new List<Exception>();
						// Runs sequentially and skips members already Subscribed. All errors are
						// collected before ThrowCombined is called, so every member gets its
						// attempt.
						foreach (var subscription in this)
							if (subscription.State != SubscriptionState.Subscribed)
								try {
									result = subscription.Disable();
								} catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException || ex is SubscriptionException) {
									errors.Add(ex);
								}
						errors.ThrowCombined(ex => new SubscriptionException(_manager, "Failed to disable some subscriptions in the group.", ex));
					}

					State = SubscriptionState.Subscribed;
					break;
				}
			}

			return result;
		}

		/// <inheritdoc/>
		public void Unsubscribe() {
			lock (this) {
				switch (State) {
				case SubscriptionState.Enabling:
				case SubscriptionState.Disabling:
				case SubscriptionState.Enabled:
					// Uses the purging Disable. If it throws, State stays Disabling and the
					// members are not unsubscribed.
					Disable();
					State = SubscriptionState.Unsubscribing;
					goto case SubscriptionState.Unsubscribed;
				case SubscriptionState.Unsubscribing:
				case SubscriptionState.Subscribed:
					// Unsubscribing is accepted here, so a call after a partial failure resumes at
					// the member loop.
					State = SubscriptionState.Unsubscribing;
					goto case SubscriptionState.Unsubscribed;
				case SubscriptionState.Disposed:
					throw new ObjectDisposedException(GetType().Name);
				default:
					throw new InvalidOperationException("Internal error: unknown subscription group state \"" + State + "\".");
				case SubscriptionState.Unsubscribed:
					Exception lastException = null;
					// Members already Unsubscribed are skipped, so calling this again when State
					// is Unsubscribed only re-sets that State. On failure, State stays
					// Unsubscribing.
					foreach (var item in this)
						if (item.State != SubscriptionState.Unsubscribed)
							try {
								item.Unsubscribe();
							} catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException || ex is SubscriptionException) {
								if (lastException == null)
									lastException = ex;
							}
					if (lastException != null)
						throw new SubscriptionException(_manager, "Failed to unsubscribe some subscriptions in the group.", lastException);
					State = SubscriptionState.Unsubscribed;
					break;
				}
			}
		}

		#endregion
	}
}
