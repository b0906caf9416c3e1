/*
 * Keeps a fixed table of 128 subscription slots for one Tria-Link, hands out subscription IDs
 * round-robin, and creates subscriptions, publishers and subscribers for it. Subscription's
 * constructor calls ReserveSubscriptionId and then Register, and its Dispose calls Unregister,
 * which frees the slot and the ID again. Register, Unregister and the indexer turn an ID into a
 * slot index through PipeProtocol.TranslateSubscriptionIDToStore, and ID 0 is never handed out.
 * The reset methods send a broadcast reset and then dispose every local subscription.
 */
using System;
using System.Collections;

using Melbenex.TriaLink.Adapter.Pipes;
using Melbenex.TriaLink.Groups;


namespace Melbenex.TriaLink.Subscriptions {
    sealed class SubscriptionManager : ISubscriptionManager, IDisposable {

        public const uint MaxSubscriptionValues = 5;

        public const ushort MaxDownsampling = ushort.MaxValue;

        const int Capacity = 128;

        const byte InvalidId = 0;

        /// <summary>
        /// Bit i is true while slot i is free. Bit 0 is cleared at construction, so InvalidId is
        /// never reserved.
        /// </summary>
        private readonly BitArray _freeSubscriptionIds;
        private readonly Subscription[] _subscriptions = new Subscription[Capacity];

        private bool _disposed;

        /// <summary>
        /// Store index of the last reserved ID; the next search starts just after it and wraps at
        /// Capacity.
        /// </summary>
        byte _lastId;


        internal SubscriptionManager(TriaLinkProtocol triaLink) {
            TriaLink = triaLink;
            _freeSubscriptionIds = new BitArray(Capacity, true) { [InvalidId] = false };
        }


        /// <summary>
        /// Disposing a subscription calls Unregister, which normally empties its slot already; the
        /// explicit null also clears slots whose Unregister failed and was only logged.
        /// </summary>
        public void Dispose() {
            if (!_disposed) {
                for (var i = 0; i < _subscriptions.Length; i++) {
                    _subscriptions[i]?.Dispose();
                    _subscriptions[i] = null;
                }
                _disposed = true;
            }
        }

        internal Subscription this[byte subscriptionId] => _subscriptions[PipeProtocol.TranslateSubscriptionIDToStore(subscriptionId)];

        public TriaLinkProtocol TriaLink { get; }

        /// <summary>
        /// Scans forward from the last ID: with _lastId at 127 the scan tries 0, which is reserved,
        /// and then 1. It throws once the scan returns to its starting point, so the starting slot
        /// is not checked again in that call. Pipe clients receive the translated ID, which
        /// Register and Unregister translate back to a slot index.
        /// </summary>
        internal byte ReserveSubscriptionId() {
            lock (this) {
                var start = _lastId;
                do {
                    _lastId = (byte)((_lastId + 1) % Capacity);
                }
                while (!_freeSubscriptionIds[_lastId] && _lastId != start);
                if (_lastId == start) {
                    throw new TriaLinkException("There is no more free subscription ID.");
                }
                _freeSubscriptionIds[_lastId] = false;
                return TriaLink.IsPipeClient ? PipeProtocol.TranslateStoreToSubscriptionID(_lastId) : _lastId;
            }
        }

        /// <summary>
        /// The ID must have been reserved and its slot must be empty. Registering the same object
        /// twice and clashing with another subscription raise different messages.
        /// </summary>
        internal void Register(Subscription subscription) {
            var id = PipeProtocol.TranslateSubscriptionIDToStore(subscription.Id);
            lock (this) {
                if (!ReferenceEquals(subscription.Manager, this)) {
                    throw new ArgumentException("Subscription does not belong to manager.", nameof(subscription));
                }
                if (_freeSubscriptionIds[id]) {
                    throw new ArgumentException("Subscription uses an unreserved Id.", nameof(subscription));
                }
                if (_subscriptions[id] != null) {
                    if (ReferenceEquals(_subscriptions[id], subscription)) {
                        throw new ArgumentException("Subscription already registered.", nameof(subscription));
                    }
                    throw new ArgumentException("Another subscription registered with the same Id.", nameof(subscription));
                }
                _subscriptions[id] = subscription;
            }
        }

        /// <summary>
        /// Frees both the slot and the ID, so ReserveSubscriptionId can hand it out again.
        /// </summary>
        internal void Unregister(Subscription subscription) {
            var id = PipeProtocol.TranslateSubscriptionIDToStore(subscription.Id);
            if (!ReferenceEquals(subscription.Manager, this)) {
                throw new ArgumentException("Subscription does not belong to this manager", nameof(subscription));
            }
            if (!ReferenceEquals(_subscriptions[id], subscription)) {
                throw new ArgumentException("Subscription not registered", nameof(subscription));
            }
            _subscriptions[id] = null;
            _freeSubscriptionIds[id] = true;
        }

        /// <summary>
        /// Uses endpoint Two and no chunk callback.
        /// </summary>
        public Subscription Subscribe(Publisher publisher, SubscriptionSpeed speed, ushort downsampling, params Subscriber[] subscribers) {
            return Subscribe(null, publisher, TriaLinkEndpointType.Two, speed, downsampling, subscribers);
        }

        public Subscription Subscribe(SubscriptionChunkHandler subscriptionChunkCallback, Publisher publisher, SubscriptionSpeed speed, ushort downsampling, params Subscriber[] subscribers) {
            return Subscribe(subscriptionChunkCallback, publisher, TriaLinkEndpointType.Two, speed, downsampling, subscribers);
        }

        /// <summary>
        /// Validation, ID reservation and the subscribe sessions all happen in Subscription.Create,
        /// which disposes the half-built subscription and rethrows on failure.
        /// </summary>
        public Subscription Subscribe(SubscriptionChunkHandler subscriptionChunkCallback, Publisher publisher, TriaLinkEndpointType destinationEndpoint, SubscriptionSpeed speed, ushort downsampling, params Subscriber[] subscribers) {
            return Subscription.Create(this, subscriptionChunkCallback, publisher, destinationEndpoint, speed, downsampling, subscribers);
        }

        public Publisher CreatePublisher(TriaLinkStation station, uint[] registerOffsets) {
            var stations = TriaLink.GetStations();
            // The adapter station is accepted here in addition to the listed stations, whereas
            // CreateSubscriber accepts only stations returned by GetStations.
            var stationBelongsToTriaLink = ReferenceEquals(station, TriaLink.GroupManager.AdapterStation);
            // The loop has an empty body: the increment clause ORs in a reference match, and the
            // condition stops the loop at the first match.
            for (var i = 0; !stationBelongsToTriaLink && i < stations.Length; stationBelongsToTriaLink |= ReferenceEquals(station, stations[i]), i++);
            if (!stationBelongsToTriaLink) {
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(station), station, "Station must belong to the Tria-Link owning this manager");
            }
            return new Publisher(station, registerOffsets);
        }

        public Subscriber CreateSubscriber(uint timestampRegisterOffset, TriaLinkStation participant, params uint[] registerOffsets) {
            var stations = TriaLink.GetStations();
            var stationBelongsToTriaLink = false;
            for (var i = 0; !stationBelongsToTriaLink && i < stations.Length; stationBelongsToTriaLink |= ReferenceEquals(participant, stations[i]), i++);
            if (!stationBelongsToTriaLink) {
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(participant), participant, "Station must belong to the Tria-Link owning this manager");
            }
            return new Subscriber(timestampRegisterOffset, participant, registerOffsets);
        }

        public void ResetAny() {
            // The last ResetSubscriptions argument is true unless the adapter station is the group
            // master, whereas ResetOwn always passes true.
            var isMaster = ReferenceEquals(TriaLink.GroupManager.AdapterStation, TriaLink.GroupManager.Master);
            TriaLink.ResetSubscriptions(null, null, TriaLink.GroupManager.BroadcastGroup, false, true, true, false, !isMaster);
            // Every local subscription is then disposed without unsubscribe sessions, which frees
            // its slot and its ID.
            foreach (var subscription in _subscriptions) {
                subscription?.Dispose();
            }
        }

        public void ResetOwn() {
            TriaLink.ResetSubscriptions(null, null, TriaLink.GroupManager.BroadcastGroup, false, true, true, false, true);
            foreach (var subscription in _subscriptions) {
                subscription?.Dispose();
            }
        }
    }
}
