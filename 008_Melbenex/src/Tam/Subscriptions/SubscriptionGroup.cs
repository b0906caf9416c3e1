using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using Melbenex.Firmware;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.Utilities;

namespace Melbenex.Tam.Subscriptions {

    /// <summary>
    /// Represents a subscription consisting of one or more <see cref="ISubscribable"/> instances at the same trigger condition,
    /// and offers methods to configure (enable/disable) the <see cref="ISubscribable"/> instances at the same time.
    /// </summary>
    sealed class SubscriptionGroup<THandler> : ReadOnlyCollection<IClientSubscription<THandler>>, ISubscriptionGroup<THandler> where THandler : class, ISubscriptionHandler {

        // Property will only be valid after enabling.
        // Accesses are not locked because of performance reasons.
        bool enableDateSupported;

        /// <summary>
        /// Subscriptions are grouped by publisher and each one is rebound to its publisher's
        /// station, so the collection order follows the grouping, not the input order.
        /// </summary>
        internal SubscriptionGroup(ISubscriptionManager<THandler> manager, IEnumerable<IClientSubscription<THandler>> subscriptions)
            : base(Arrange(subscriptions.IsNotNull(nameof(subscriptions))).ToArray()) {
            Manager = manager.IsNotNull(nameof(manager));
        }

        static IEnumerable<IClientSubscription<THandler>> Arrange(IEnumerable<IClientSubscription<THandler>> subscriptions) {
            foreach (var group in subscriptions.GroupBy(s => s.Subscribable.Station.Link.Publisher)) {
                var triaLinkStation = group.Key.Station;
                // Downsampling is only honoured by stations speaking a protocol newer than V3;
                // older ones always get a factor of 1.
                var supportDownsampling = triaLinkStation.Protocol > ProtocolVersion.VersionV3;
                // The stored value is offset by one, so a configured downsampling of 0 becomes a
                // factor of 1 and 3 becomes 4.
                foreach (var subscription in group)
                    yield return subscription.Use(triaLinkStation, (ushort)(supportDownsampling ? subscription.Downsampling + 1 : 1));
            }
        }

        /// <summary>
        /// The subscription manager this instance was created from.
        /// </summary>
        public ISubscriptionManager Manager { get; }

        #region Properties

        /// <summary>
        /// Whether the first subscription is configured to be enabled.
        /// </summary>
        public bool Enabled => FirstSubscription.ClientConfiguration.Enabled;

        /// <summary>
        /// The first configured <see cref="SubscriptionState"/> for the subscriptions.
        /// </summary>
        public SubscriptionState State => FirstSubscription.ClientConfiguration.State;

        /// <summary>
        /// The first configured trigger condition for the subscriptions.
        /// </summary>
        public PublicationCommand TriggerCondition => FirstSubscription.ClientConfiguration.TriggerCondition;

        /// <summary>
        /// The first configured trigger for the subscriptions.
        /// </summary>
        public ISubscribable Trigger => FirstSubscription.ClientConfiguration.Trigger;

        /// <summary>
        /// The first configured trigger level for the subscriptions.
        /// </summary>
        public TamValue32 TriggerLevel => FirstSubscription.ClientConfiguration.TriggerLevel;

        /// <summary>
        /// Indicates whether the enable date is supported. Only valid after enabling.
        /// </summary>
        public bool IsEnableDateSupported => enableDateSupported;

        // We make the exception that the first subscription does exist.
        IClientSubscription<THandler> FirstSubscription {
            get {
                // Every property below reads only the first subscription, so an empty group is
                // never expected here.
                Debug.Assert(Items.Count > 0, "Always assume there is at least one subscription.");
                return Items[0];
            }
        }
        #endregion Properties

        #region Configuration
        /// <summary>
        /// Enables subscriptions and returns the date when the next data can at the earliest be expected.
        /// </summary>
        /// <remarks>
        /// Subscription enablement is done in groups per station.
        /// The master for this group is determined during enabling and therefore member of it.
        /// </remarks>
        [SecuritySafeCritical]
        public Timestamp Enable() =>
            TimebaseCache.UpdateDateAsync().ContinueWith(task => {
                // Builds one subscribable group per publisher key for every station other than the
                // first subscription's station, which is handled as the master below.
                var infosByDevice = new Dictionary<PublisherKey, SubscribableGroup>();
                foreach (var groupByPublisher in from i in this
                                                 group i.Subscribable by i.Subscribable.Station.Link.Publisher into subscribablesByPublisher
                                                 from g in subscribablesByPublisher
                                                 group g by new { Publisher = subscribablesByPublisher.Key, Target = g.Station } into subscribablesByPublisherByStation
                                                 group subscribablesByPublisherByStation by subscribablesByPublisherByStation.Key.Publisher) {
                    foreach (var groupByStation in groupByPublisher) {
                        // The first subscription's station is skipped here because its group is
                        // created as the master right after this loop.
                        if (groupByStation.Key.Target != this[0].Subscribable.Station) {
                            var group = new SubscribableGroup();
                            group.AddRange(groupByStation);
                            infosByDevice[new PublisherKey(groupByPublisher.Key)] = group;
                        }
                    }
                }
                var master = new SubscribableGroup();
                // The master is stored under the first subscription's publisher key, replacing any
                // entry with the same key from the loop above.
                infosByDevice[new PublisherKey(this[0].Subscribable.Station.Link.Publisher)] = master;
                foreach (var subscription in this) {
                    if (subscription.Station == this[0].Subscribable.Station) master.Add(subscription.Subscribable);
                }

                // Shared pool for this enable call; the reconfiguration callbacks below may
                // replace it, and its final Enabled state decides whether the enable date is
                // supported.
                IDownsampling masterPool = new Downsampler();
                try {
                    var pending = new List<Task<Timestamp>>(Count);

                    // Configure the group. One command group only.
                    // Don't bother to parallelize this loop, the calls are asynchronous anyway.
                    foreach (var subscription in Items) {
                        // Each subscription is reconfigured with three callbacks: one for a new
                        // publisher, one for a new downsampling pool and one for a new trigger.
                        pending.Add(subscription.ReconfigureAsync(
                                newPublisher => {
                                    var key = new PublisherKey(newPublisher);
                                    var targetStation = subscription.Subscribable.Station;
                                    // Subscriptions on the master station are unsubscribed and
                                    // subscribed again as a whole, leaving out those on other
                                    // stations.
                                    if (targetStation == this[0].Subscribable.Station) {
                                        // This is the same key as above, but with downsampling corrected if needed.
                                        Debug.Assert(key == new PublisherKey(this[0].Subscribable.Station.Link.Publisher));

                                        // The subscriptions in this group are mastered by the first subscription in the group.
                                        Debug.Assert(master.Key == key);
                                        Debug.Assert(master.Count == this.Count(s => s.Station == this[0].Subscribable.Station));

                                        var subscriptions = subscription.Subscribable.Station.Subscriptions;
                                        // Unsubscribing before the local reconfiguration keeps the
                                        // station's subscription pool from holding old and new
                                        // entries for the same subscription.
                                        subscriptions.Unsubscribe(skipping: this.Where(s => s.Station != targetStation));

                                        subscription.ReconfigureLocal(masterPool, newPublisher, null);
                                        return subscriptions.Subscribe(this, skipping: this.Where(s => s.Station != targetStation));
                                    } else {
                                        // otherwise use the default master
                                        SubscribableGroup info;
                                        // The first subscription that reaches a new publisher key
                                        // creates and enables a fresh downsampler; later
                                        // subscriptions with the same key reuse the one already on
                                        // the station.
                                        if (!infosByDevice.TryGetValue(key, out info)) {
                                            masterPool = new Downsampler();
                                            info = new SubscribableGroup { subscription.Subscribable };
                                            masterPool.Enable();
                                            infosByDevice.Add(key, info);
                                        } else { // Downsampler for this device already exists.
                                            masterPool = info[0].Station.Subscriptions.Downsampling;
                                            Debug.Assert(masterPool.Enabled);
                                        }
                                        subscription.ReconfigureLocal(masterPool, newPublisher, null);
                                        return subscription.Subscribable.Station.Subscriptions.Subscribe(subscription);
                                    }
                                },
                                newPool => {
                                    var targetStation = subscription.Subscribable.Station;
                                    // The pool callback is only expected for subscriptions on the
                                    // master station.
                                    Debug.Assert(targetStation == this[0].Subscribable.Station, "Downsampling should be enabled for other devices.");

                                    Debug.Assert(
                                        subscription.Downsampler.Enabled ?
                                        subscription.Downsampler == this[0].Downsampler :
                                        subscription.Downsampler == subscription.Station.Subscriptions.Downsampling);
                                    subscription.ReconfigureLocal(masterPool, null, newPool);
                                    return TimebaseCache.Timestamp;
                                },
                                newTrigger => subscription.ReconfigureLocal(null, newTrigger)));
                    }
                    // Waits for all reconfigurations; the reported enable date is the latest of
                    // their timestamps.
                    return Task.WhenAll(pending).ContinueWith(subtask => {
                        if (subtask.IsFaulted) {
                            // just one of them. Exceptions are handled by ContinueWith explicitly.
                            throw subtask.Exception.InnerException;
                        } else {
                            // Not locked; this value is only meaningful after a successful enable.
                            enableDateSupported = masterPool.Enabled;
                            return Enumerable.Max(subtask.Result);
                        }
                    });
                } catch (TamRpcException exception) {
                    // RPC and invalid-state failures during setup are wrapped in a TamException
                    // and returned as a faulted task, not thrown.
                    return Task.FromException<Timestamp>(new TamException(Resources.SubscriptionFailed, exception));
                } catch (InvalidOperationException exception) {
                    return Task.FromException<Timestamp>(new TamException(Resources.SubscriptionFailed, exception));
                }
            }).Unwrap().GetAwaiter().GetResult();

        /// <summary>
        /// Enables this subscription at the specified trigger condition.
        /// </summary>
        /// <param name="triggerCondition">The condition at which the publication starts.</param>
        /// <param name="trigger">The subscribable whose value triggers the publication.</param>
        /// <param name="triggerLevel">The level the trigger is compared with.</param>
        /// <returns>The estimated date when the first notification will arrive.</returns>
        public Timestamp Enable(PublicationCommand triggerCondition, ISubscribable trigger, TamValue32 triggerLevel) {
            try {
                // Argument and invalid-state errors from the device are reported as an
                // out-of-range trigger condition.
                return ReconfigureAsync(publisher => SubscribeEnable(publisher, triggerCondition, trigger, triggerLevel)).GetAwaiter().GetResult();
            } catch (ArgumentException exception) {
                throw new ArgumentOutOfRangeException(nameof(triggerCondition), triggerCondition, exception.Message);
            } catch (InvalidOperationException exception) {
                throw new ArgumentOutOfRangeException(nameof(triggerCondition), triggerCondition, exception.Message);
            }
        }

        IEnumerable<ushort> SubscribeEnable(IPublisher publisher, PublicationCommand triggerCondition, ISubscribable trigger, TamValue32 triggerLevel) {
            var ids = new ushort[Count];
            // When online, the group is sent as one subscribe command and the returned ids are
            // kept in group order; when offline, each subscription is enabled locally and
            // enlisted, and every id stays 0.
            if (publisher.IsConnected) {
                for (int i = 0; i < ids.Length; i++) {
                    var publication = this[i].Configuration;
                    publication.DownsamplerPoolId = publisher.Downsampler.Id;
                    publication.TriggerCondition = triggerCondition;
                    publication.Trigger = trigger;
                    publication.TriggerLevel = triggerLevel;
                }
                var responses = publisher.Subscribe(from subscription in Items select subscription.Configuration);
                // Assumes the publisher returns one PublicationResponse per subscription, in the
                // order they were sent.
                for (int i = 0; i < ids.Length; i++) ids[i] = ((PublicationResponse)responses[i]).SubscriptionId;
            } else {
                foreach (var info in this) {
                    info.Enable(triggerCondition, trigger, triggerLevel, publisher.Downsampler.Id);
                    publisher.Subscriptions.Enlist(info);
                }
            }
            return ids;
        }

        /// <summary>
        /// Disables subscriptions.
        /// </summary>
        public Timestamp Disable() => Disable(false);

        /// <summary>
        /// Disables subscriptions, optionally purging them from the publisher.
        /// </summary>
        /// <param name="purge">Whether to purge the subscriptions.</param>
        public Timestamp Disable(bool purge) => ReconfigureAsync(publisher => publisher.Subscriptions.Unsubscribe(Items, purge)).GetAwaiter().GetResult();

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "False positive.")]
        Task<Timestamp> ReconfigureAsync(Func<IPublisher, IEnumerable<ushort>> configuration) {
            Debug.Assert(Count > 0);

            // Only the first subscription's publisher is used, so every member is assumed to share
            // that connection state.
            var publisher = this[0].Subscribable.Station.Link.Publisher;
            if (publisher.IsConnected) {
                // Update enabled state. Enable date comes from configuration response
                try {
                    // The configuration runs on a worker thread; its ids are matched by index to
                    // the enable dates in the response.
                    return Task.Run(() => configuration(publisher).ToArray()).ContinueWith(task =>
                        CommandConverter.ConvertWorker(
                            enableDate => {
                                for (int i = 0; i < Count; i++)
                                    this[i].ClientConfiguration.UpdateEnabled(task.Result[i], ((PublicationResponse)enableDate[i]).TriggerDate);
                                // The returned timestamp is taken from the status of the last
                                // response only.
                                return new Timestamp(enableDate[Count - 1].Status);
                            })(task.Result));
                } catch (Exception exception) {
                    // Synchronous failures are returned as a faulted task so that callers see a
                    // single error path.
                    return Task.FromException<Timestamp>(exception);
                }

            } else {
                // Update configuration for offline subscriptions
                configuration(publisher);
                // Offline configuration has no device response, so the cached timebase stands in
                // as the enable date.
                return Task.FromResult(TimebaseCache.Timestamp);
            }
        }
        #endregion // Configuration

        /// <summary>
        /// Removes all locally registered subscriptions from the subscription pool, but leaves the configuration untouched.
        /// </summary>
        public void Unsubscribe() => Subtask.StartLongRunning(() => Manager.UnsubscribeAll(this)).Wait();

        /// <summary>
        /// Removes all locally registered subscriptions from the subscription pool, but leaves the configuration untouched.
        /// </summary>
        public void Dispose() => Unsubscribe();

        #region Nested Classes
        struct PublisherKey {
            // The downsampling is adjusted to device configuration,
            // therefore the key must use the corrected value.
            public PublisherKey(IPublisher publisher) {
                TriaLinkStation = publisher.Station;
                Speed = publisher.DefaultSpeed;
                // On a connected publisher with a nonzero uptime, the key uses the downsampler id
                // plus one, matching the offset applied in Arrange; otherwise it uses the
                // suggested downsampling.
                Downsampling = publisher.IsConnected ? (ushort)(TriaLinkStation.Status.UpTime.Value.Microseconds > 0 ? publisher.Downsampler.Id + 1U : 1U)
                    : publisher.SuggestedDownsampling;
            }

            TriaLinkStation TriaLinkStation { get; }

            public ushort Downsampling { get; }
            public PublishSpeed Speed { get; }

            public override bool Equals(object obj) => obj is PublisherKey key && this == key;
            /// <summary>
            /// The station is left out of the hash but used in equality, so keys that differ only
            /// by station fall into the same bucket.
            /// </summary>
            public override int GetHashCode() => Downsampling ^ ((int)Speed << 16);
            public static bool operator ==(PublisherKey a, PublisherKey b) => a.TriaLinkStation == b.TriaLinkStation && a.Speed == b.Speed && a.Downsampling == b.Downsampling;
            public static bool operator !=(PublisherKey a, PublisherKey b) => !(a == b);
        }

        class SubscribableComparer : IComparer<ISubscribable> {

            /// <summary>
            /// A comparer that orders subscribables by link and station in ascending order.
            /// </summary>
            public static SubscribableComparer Default { get; } = new SubscribableComparer();

            /// <summary>
            /// A comparer that orders subscribables by link and station in ascending order.
            /// </summary>
            public static SubscribableComparer AscendingSorter { get; } = new SubscribableComparer(true);

            /// <summary>
            /// A comparer that orders subscribables by link and station in descending order.
            /// </summary>
            public static SubscribableComparer DescendingSorter { get; } = new SubscribableComparer(false);

            readonly bool ascendingSort;

            SubscribableComparer(bool ascending) {
                ascendingSort = ascending;
            }

            SubscribableComparer() {
                ascendingSort = true;
            }

            /// <summary>
            /// Ordering is by link name, link number, node id and station number; the descending
            /// sorter negates each step.
            /// </summary>
            public int Compare(ISubscribable x, ISubscribable y) {
                var result = x.Station.Link.Name.CompareTo(y.Station.Link.Name);
                if (result != 0) return ascendingSort ? result : -result;

                // Integer subtraction can overflow for values far apart; this relies on those
                // numbers staying small.
                result = x.Station.Link.Number - y.Station.Link.Number;
                if (result != 0) return ascendingSort ? result : -result;

                result = x.Station.NodeId - y.Station.NodeId;
                if (result != 0) return ascendingSort ? result : -result;

                result = x.Station.Number - y.Station.Number;
                return ascendingSort ? result : -result;
            }
        }

        // Contains the subscribables to subscribe as a group.
        // one group is used for each device
        class SubscribableGroup : List<ISubscribable> {
            // master publisher - owns the pool
            public PublisherKey Key { get; }
        }

        #endregion
    }
}
