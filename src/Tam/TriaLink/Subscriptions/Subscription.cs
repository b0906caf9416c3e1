/*
 * Manages one publish/subscribe link on a Tria-Link, in which a publisher station sends register
 * values to a group of subscriber stations, and moves it through the states Unsubscribed,
 * Subscribing, Subscribed, Enabled, Unsubscribing and Disposed. Create builds the object, whose
 * constructor reserves an ID and registers it with the SubscriptionManager, then runs Subscribe
 * and rolls back with Unsubscribe and Dispose if that throws. Subscribe claims a station group,
 * runs one subscribe session per remote subscriber and then a single publish session; Unsubscribe
 * works in reverse order. Per-station success flags survive a throwing call, so the next call only
 * handles stations not yet done. Every state change runs under a lock on the instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter.Pipes;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;


namespace Melbenex.TriaLink.Subscriptions {

    sealed class Subscription : IDisposable {

        /// <summary>
        /// Kept in the caller's order: index i matches bit i of _subscriberSuccessSet and the
        /// subscriber index passed to the subscribe and unsubscribe sessions.
        /// </summary>
        private readonly Subscriber[] _subscribers;
        /// <summary>
        /// Set once the publisher has answered the current Subscribe or Unsubscribe phase
        /// correctly. When a phase completes it is reset to false, so the next phase starts with
        /// the publisher still to do.
        /// </summary>
        private bool _publisherSuccess;
        /// <summary>
        /// One bit per subscriber, set when that station has completed the current phase. Bits
        /// survive a throwing Subscribe or Unsubscribe, so later work skips stations that are
        /// already done.
        /// </summary>
        private readonly BitSet _subscriberSuccessSet;

        /// <summary>
        /// Every argument is checked before any field is assigned, so invalid input throws before
        /// an ID is reserved or the object is registered. Stations are compared by reference: the
        /// publisher and each subscriber must belong to manager.TriaLink, and a station may appear
        /// only once.
        /// </summary>
        private Subscription(SubscriptionManager manager, SubscriptionChunkHandler subscriptionChunkCallback, Publisher publisher, TriaLinkEndpointType destinationEndpoint, SubscriptionSpeed speed, ushort downsampling, params Subscriber[] subscribers) {
            if (subscribers == null) {
                throw new ArgumentNullException(nameof(subscribers));
            }
            if (manager == null) {
                throw new ArgumentNullException(nameof(manager));
            }
            if (publisher == null) {
                throw new ArgumentNullException(nameof(publisher));
            }
            if (!ReferenceEquals(publisher.Participant.Link, manager.TriaLink)) {
                throw new ArgumentException("The publisher must belong to the same Tria-Link as the subscription manager.", nameof(publisher));
            }
            if (subscribers.Length == 0) {
                // With no subscribers given, the adapter station becomes the only subscriber, with
                // timestamp offset 0 and the publisher's own register offsets.
                subscribers = new[] { new Subscriber(0, manager.TriaLink.GroupManager.AdapterStation, publisher.GetRegisterOffsets()) };
            }
            // The first subscriber's source port is the reference value, and the loop rejects any
            // subscriber whose port differs from it.
            var destinationPort = subscribers[0].Participant.SourcePort;
            var stations = new List<Addressee>();
            foreach (var subscriber in subscribers) {
                if (subscriber == null) {
                    throw new ArgumentNullException(nameof(subscribers));
                }
                if (!ReferenceEquals(subscriber.Participant.Link, manager.TriaLink)) {
                    throw new ArgumentException("All subscribers must belong to the same Tria-Link as the subscription manager.", nameof(subscribers));
                }
                if (stations.Contains(subscriber.Participant)) {
                    throw new ArgumentException("All subscriber stations must be distinct.", nameof(subscribers));
                }
                stations.Add(subscriber.Participant);
                if (subscriber.Participant.SourcePort != destinationPort) {
                    throw new ArgumentException("All subscribers must specify the same destination port.", nameof(subscribers));
                }
            }
            // Any speed other than Regular needs exactly one subscriber, and that subscriber must
            // be the adapter station itself.
            if (speed != SubscriptionSpeed.Regular) {
                if (subscribers.Length > 1) {
                    throw new ArgumentException("A highspeed subscription accepts no more than one subscriber.", nameof(subscribers));
                }
                if (!ReferenceEquals(subscribers[0].Participant, manager.TriaLink.GroupManager.AdapterStation)) {
                    throw new ArgumentException("The adapter station is the only possible subscriber of a highspeed subscription.", nameof(subscribers));
                }
            }
            Manager = manager;
            Publisher = publisher;
            DestinationEndpoint = destinationEndpoint;
            Speed = speed;
            Downsampling = downsampling;
            _subscribers = subscribers;
            SubscriptionChunkCallback = subscriptionChunkCallback;
            // A common port of Port.None is stored as Port.PciUsb. The check above compared the
            // raw ports, so all subscribers still had to agree.
            if (destinationPort == Port.None)
                destinationPort = Port.PciUsb;
            SubscriberPort = destinationPort;
            // Sized to the subscriber count. All bits start cleared, meaning no station has
            // subscribed yet.
            _subscriberSuccessSet = new BitSet(_subscribers.Length);
            // The ID is reserved and the instance registered only after all fields are set;
            // Register throws if this ID's slot is already taken.
            Id = manager.ReserveSubscriptionId();
            Manager.Register(this);
        }


        /// <summary>
        /// Returns only a fully subscribed instance. If Subscribe throws, success stays false. A
        /// subscription left in Subscribing or Subscribed is first unsubscribed, to undo stations
        /// that already accepted it. The inner finally then always runs Dispose, and the exception
        /// propagates to the caller. If Unsubscribe itself throws, its exception replaces the one
        /// from Subscribe.
        /// </summary>
        internal static Subscription Create(SubscriptionManager manager, SubscriptionChunkHandler subscriptionChunkCallback, Publisher publisher, TriaLinkEndpointType destinationEndpoint, SubscriptionSpeed speed, ushort downsampling, params Subscriber[] subscribers) {
            var subscription = new Subscription(manager, subscriptionChunkCallback, publisher, destinationEndpoint, speed, downsampling, subscribers);
            var success = false;
            try {
                subscription.Subscribe();
                success = true;
            }
            finally {
                if (!success) {
                    try {
                        if(subscription.State == SubscriptionState.Subscribing || subscription.State == SubscriptionState.Subscribed) {
                            subscription.Unsubscribe();
                        }
                    }
                    finally {
                        subscription.Dispose();
                    }
                }
            }
            return subscription;
        }


        /// <summary>
        /// A second call returns at once. Unregister frees the ID and the group claim is released;
        /// failures in either are logged rather than thrown, so State still ends as Disposed. No
        /// unsubscribe sessions are sent to the stations.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (State == SubscriptionState.Disposed) {
                    return;
                }

                try {
                    Manager.Unregister(this);
                }
                catch (ArgumentException e) {
                    Log.Complain("Tria-Link: Subscription disposal failed.", e);
                }

                if (SubscriberGroup != null) {
                    try {
                        SubscriberGroup.ReleaseClaim(this);
                    }
                    catch (ArgumentException e) {
                        Log.Complain("Tria-Link: Subscription disposal failed.", e);
                    }
                    catch (TriaLinkException e) {
                        Log.Complain("Tria-Link: Subscription disposal failed.", e);
                    }
                }
                State = SubscriptionState.Disposed;
            }
        }

        internal SubscriptionManager Manager { get; }

        internal Publisher Publisher { get; }

        /// <summary>
        /// Reserved by the manager; for a pipe client it is the translated ID. It is the value
        /// compared with the SubscriptionId in every response.
        /// </summary>
        internal byte Id { get; }

        internal Port SubscriberPort { get; }

        internal int SubscriberCount => _subscribers.Length;

        public ushort Downsampling { get; }

        public SubscriptionState State { get; private set; } = SubscriptionState.Unsubscribed;

        public TriaLinkEndpointType DestinationEndpoint { get; }

        public SubscriptionSpeed Speed { get; }

        public Addressee SubscriberGroup { get; private set; }

        public SubscriptionChunkHandler SubscriptionChunkCallback { get; internal set; }

        /// <summary>
        /// Reads a flag cached on the publisher station. Nullable.Value throws until
        /// InitializeIsEnableDateSupported has run after a successful Subscribe for that station.
        /// </summary>
        public bool IsEnableDateSupported => Publisher.Participant.IsSubscriptionEnableDateSupported.Value;

        /// <summary>
        /// The result is stored on the publisher station, so the probe runs only while the station
        /// has no value yet, and other subscriptions of that station reuse it. For a local
        /// publisher it copies the adapter's SupportsTime. Otherwise it disables the subscription
        /// twice and treats two different acceptance dates as support: equal dates such as 1000 and
        /// 1000 yield false. Each DisableCore call also sets State to Subscribed.
        /// </summary>
        void InitializeIsEnableDateSupported() {
            var publisherStation = Publisher.Participant;
            if (!publisherStation.IsSubscriptionEnableDateSupported.HasValue) {
                var triaLink = Manager.TriaLink;
                publisherStation.IsSubscriptionEnableDateSupported = Publisher.IsImplicit
                    ? triaLink.Link.Adapter.SupportsTime
                    : DisableCore() != DisableCore();
            }
        }




        /// <summary>
        /// Entered from Unsubscribed, or again from Subscribing, in which case stations whose bits
        /// are already set are skipped.
        /// </summary>
        private void Subscribe() {
            lock (this) {
                switch (State) {
                case SubscriptionState.Unsubscribed:
                case SubscriptionState.Subscribing:
                    State = SubscriptionState.Subscribing;
                    break;
                case SubscriptionState.Disposed:
                    throw new ObjectDisposedException(GetType().Name);
                case SubscriptionState.Unsubscribing:
                case SubscriptionState.Subscribed:
                case SubscriptionState.Enabled:
                    throw new InvalidOperationException("The subscription can't be subscribed when in state \"" + State + "\".");
                default:
                    throw new InvalidOperationException("Internal error: unknown subscription state \"" + State + "\".");
                }
                // The subscriber stations are claimed as one group, owned by this subscription,
                // until Unsubscribe or Dispose releases it. The loop below indexes _subscribers up
                // to the group's Count.
                if (SubscriberGroup == null) {
                    var subscribers = new Addressee[_subscribers.Length];
                    for (var i = 0; i < _subscribers.Length; i++) {
                        subscribers[i] = _subscribers[i].Participant;
                    }
                    SubscriberGroup = Manager.TriaLink.GroupManager.ClaimGroup(this, subscribers);
                }

                // Failures are collected rather than thrown, so every subscriber is tried in one
                // pass. A failing station only adds an entry and leaves its bit clear.
                var exceptions = new List<TriaLinkException>(0);

                for (var i = 0; i < SubscriberGroup.Count; i++) {
                    if (!_subscriberSuccessSet[i]) {
                        var subscriber = _subscribers[i];
                        var subscriberStation = subscriber.Participant; 
                        // The adapter station needs no subscribe session and is marked done at
                        // once.
                        if (subscriberStation == Manager.TriaLink.GroupManager.AdapterStation) {
                            _subscriberSuccessSet[i] = true;
                        }
                        else {
                            // start a subscribe session for each subscriber with address.
                            ISubscribeSession subscribeSession = null;
                            try {
                                // If creating the session throws, subscribeSession stays null and
                                // the bit stays clear, so the general failure message below is
                                // added as well.
                                subscribeSession = Manager.TriaLink.Subscribe(this, null, this, i);
                            }
                            catch (TriaLinkException ex) {
                                exceptions.Add(ex);
                            }
                            if (subscribeSession != null) {
                                if (subscribeSession.WaitResponse()) {
                                    // Success needs the response to carry this subscription's Id
                                    // and to echo every requested offset in order. For example,
                                    // requested {0x10, 0x20} against returned {0x10, 0x24} clears
                                    // the bit at j = 1.
                                    _subscriberSuccessSet[i] = Id == subscribeSession.SubscribeResponse.SubscriptionId;
                                    var offsets = subscribeSession.SubscribeResponse.GetSubscribeRegisterOffsets();
                                    var registerOffsets = subscriber.GetRegisterOffsets();
                                    for (var j = 0; j < registerOffsets.Length; j++) {
                                        _subscriberSuccessSet[i] &= registerOffsets[j] == offsets[j];
                                    }
                                }
                                else {
                                    exceptions.Add(new TriaLinkException("The subscribe session timed out."));
                                }
                                subscribeSession.Deactivate();
                            }                            
                        }
                        // Reached for refused sessions, timeouts and mismatched responses alike,
                        // so a timed-out station adds two messages.
                        if (!_subscriberSuccessSet[i]) {
                            exceptions.Add(new TriaLinkException("The maximum number of subscriptions was exceeded in a subscribing station, or an illegal offset was specified."));
                        }
                    }
                }
                // The publish session is sent only once every subscriber bit is set, so the
                // publisher gets no publish session while any subscriber is still missing.
                if (!_publisherSuccess && _subscriberSuccessSet.Count == _subscriberSuccessSet.Length) {
                    // start a publish session for the publisher.
                    if (Publisher.IsImplicit) {
                        _publisherSuccess = true;
                    }
                    else {
                        IPublishSession publishSession = null;
                        try {
                            publishSession = Manager.TriaLink.Publish(this, null, this);
                        }
                        catch (TriaLinkException ex) {
                            exceptions.Add(ex);
                        }
                        if (publishSession != null) {
                            if (publishSession.WaitResponse()) {
                                // As for subscribers, the Id and every requested offset must be
                                // echoed. In addition, the response's destination must be the same
                                // claimed group object.
                                _publisherSuccess = Id == publishSession.PublishResponse.SubscriptionId;
                                var offsets = publishSession.PublishResponse.GetPublishRegisterOffsets();
                                var registerOffsets = Publisher.GetRegisterOffsets();
                                for (var j = 0; j < registerOffsets.Length; j++) {
                                    if (registerOffsets[j] != offsets[j]) {
                                        _publisherSuccess = false;
                                    }
                                }
                                var destination = publishSession.PublishResponse.GetSubscriptionDestination(Manager.TriaLink.GroupManager);
                                var destinationIsPublishedGroup = ReferenceEquals(destination, SubscriberGroup);
                                _publisherSuccess &= destinationIsPublishedGroup;
                                // A destination equal to the boot addressee fails without the
                                // wrong-group message, leaving only the general failure message
                                // below.
                                if (!destinationIsPublishedGroup && !ReferenceEquals(destination, Manager.TriaLink.GroupManager.BootAddressee))
                                    exceptions.Add(new TriaLinkException("Wrong subscriber group in publish response."));
                                // A speed mismatch adds its own message, and that message alone
                                // makes the call throw even when the other checks passed.
                                if (destinationIsPublishedGroup && publishSession.PublishResponse.Speed != Speed)
                                    exceptions.Add(new TriaLinkException(Speed + " subscription speed is not supported by the device."));
                                if (!_publisherSuccess) {
                                    exceptions.Add(new TriaLinkException("The maximum number of subscriptions was exceeded in the publishing station, or an illegal offset was specified."));
                                }
                            }
                            else {
                                exceptions.Add(new TriaLinkException("The publish session timed out."));
                            }
                            publishSession.Deactivate();
                        }
                    }
                }

                // Any collected failure is thrown here as one TriaLinkException. State stays
                // Subscribing and the success flags are kept, which lets Create's Unsubscribe undo
                // exactly the stations that accepted.
                exceptions.ThrowCombined(ex => new TriaLinkException("Unable to subscribe.", ex));

                // On success the flags are cleared, so the next Unsubscribe treats every station
                // as still to be removed. The enable-date probe runs only after the full
                // subscription exists.
                State = SubscriptionState.Subscribed;
                _publisherSuccess = false;
                _subscriberSuccessSet.Clear();
                InitializeIsEnableDateSupported();
            }
        }

        /// <summary>
        /// Sends an enable session with PublicationCommand.Off and returns the publisher's
        /// acceptance date. A timeout, a foreign Id or any enabling state other than Off throws and
        /// leaves State unchanged; only a verified reply sets State to Subscribed. The finally
        /// block deactivates the session whenever one was created, even if a later check throws.
        /// </summary>
        private Timestamp DisableCore() {
            Timestamp acceptanceDate;
            IEnableSubscriptionSession enableSession = null;
            try {
                enableSession = Manager.TriaLink.EnableSubscription(null, null, this, PublicationCommand.Off, 0, TriggerDataType.Integer, 0);
                if (!enableSession.WaitResponse())
                    throw new TriaLinkException("The publisher failed to disable the subscription: session timed out.");
                var response = enableSession.EnableSubscriptionResponse;
                if (response.SubscriptionId != Id)
                    throw new TriaLinkException(string.Format(CultureInfo.InvariantCulture, "The publisher failed to disable the subscription: Got ID {0} in response; expected {1}.", response.SubscriptionId, Id));
                if (response.EnablingState != PublicationCommand.Off)
                    throw new TriaLinkException(string.Format(CultureInfo.InvariantCulture, "The publisher failed to disable the subscription: Got enabling state \"{0}\" in response; expected \"Off\".", response.EnablingState));
                State = SubscriptionState.Subscribed;
                acceptanceDate = response.AcceptanceDate;
            }
            finally {
                enableSession?.Deactivate();
            }
            return acceptanceDate;
        }

        internal Subscriber GetSubscriber(int index) {
            return _subscribers[index];
        }
        /// <summary>
        /// Enables unconditional publication with trigger register offset 0 and a zero trigger
        /// level.
        /// </summary>
        public Timestamp Enable() {
            return Enable(PublicationCommand.Unconditional, 0, TriggerDataType.Integer, new TamValue32(0));
        }
        /// <summary>
        /// Valid only from Subscribed, and a trigger condition of Off is rejected. For a remote
        /// publisher, the reply must echo the Id and the requested condition before State becomes
        /// Enabled and the acceptance date is returned. For a local publisher no session is sent,
        /// and the result is the adapter's current time, or Timestamp.MinValue when the adapter
        /// does not support time.
        /// </summary>
        public Timestamp Enable(PublicationCommand triggerCondition, uint triggerRegisterOffset, TriggerDataType triggerDataType, TamValue32 triggerLevel) {
            Timestamp result;
            lock (this) {
                switch (State) {
                case SubscriptionState.Disposed:
                    throw new ObjectDisposedException(GetType().Name);
                case SubscriptionState.Unsubscribed:
                case SubscriptionState.Subscribing:
                case SubscriptionState.Unsubscribing:
                case SubscriptionState.Enabled:
                    throw new InvalidOperationException("The subscription state must be \"Subscribed\", not \"" + State + "\" to allow enabling.");
                // Case order does not matter in a C# switch: only Subscribed reaches the enabling
                // code below.
                default:
                    throw new InvalidOperationException("Internal error: unknown subscription state \"" + State + "\".");
                case SubscriptionState.Subscribed:
                    if (triggerCondition == PublicationCommand.Off)
                        ArgumentExceptionHelper.ThrowOutOfRange(nameof(triggerCondition), triggerCondition, "Enabling mode must be different from \"off\" when enabling a subscription.");
                    if (!Publisher.IsImplicit) {
                        IEnableSubscriptionSession enableSession = Manager.TriaLink.EnableSubscription(null, null, this, triggerCondition, triggerRegisterOffset, triggerDataType, triggerLevel);
                        var success = enableSession.WaitResponse();
                        enableSession.Deactivate();
                        if (!success)
                            throw new TriaLinkException("The publisher failed to enable the subscription: the session timed out.");
                        IEnableSubscriptionResponse response = enableSession.EnableSubscriptionResponse;
                        if (response.SubscriptionId != Id)
                            throw new TriaLinkException(string.Format(CultureInfo.InvariantCulture, "The publisher failed to enable the subscription: Got ID {0} in response; expected {1}.", response.SubscriptionId, Id));
                        if (response.EnablingState != triggerCondition)
                            throw new TriaLinkException(string.Format(CultureInfo.InvariantCulture, "The publisher failed to enable the subscription: Got enabling state \"{0}\" in response; expected \"{1}\".", response.EnablingState, triggerCondition));
                        State = SubscriptionState.Enabled;
                        result = response.AcceptanceDate;

                        if (!ReferenceEquals(SubscriberGroup, Manager.TriaLink.GroupManager.AdapterStation)) {
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                    else {
                        State = SubscriptionState.Enabled;
                        var adapter = Manager.TriaLink.Link.Adapter;
                        result = adapter.SupportsTime ? adapter.CurrentTime : Timestamp.MinValue;
                    }
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Valid from Subscribed or Enabled. A subscription that is only Subscribed, or one with a
        /// local publisher, sends nothing and returns the adapter's current time or
        /// Timestamp.MinValue. Only an Enabled remote publisher gets the Off session through
        /// DisableCore.
        /// </summary>
        public Timestamp Disable() {
            Timestamp result;
            lock (this) {
                switch (State) {
                case SubscriptionState.Disposed:
                    throw new ObjectDisposedException(GetType().Name);
                case SubscriptionState.Unsubscribed:
                case SubscriptionState.Subscribing:
                case SubscriptionState.Unsubscribing:
                    throw new InvalidOperationException("The subscription state must be \"Enabled\", not \"" + State + "\" to allow disabling.");
                default:
                    throw new InvalidOperationException("Internal error: unknown subscription state \"" + State + "\".");
                case SubscriptionState.Subscribed:
                case SubscriptionState.Enabled:
                    if (State == SubscriptionState.Subscribed || Publisher.IsImplicit) {
                        State = SubscriptionState.Subscribed;
                        var adapter = Manager.TriaLink.Link.Adapter;
                        result = adapter.SupportsTime ? adapter.CurrentTime : Timestamp.MinValue;
                    }
                    else {
                        result = DisableCore();
                    }
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the publisher first and then each subscriber, tracking per-station success in
        /// the same flags as Subscribe. From Enabled it first disables publication; from
        /// Unsubscribing it retries only the stations not yet removed. State reaches Unsubscribed,
        /// and the group claim is released, only when every station has confirmed removal;
        /// otherwise the call throws and State stays Unsubscribing.
        /// </summary>
        public void Unsubscribe() {
            lock (this) {
                switch (State) {
                case SubscriptionState.Enabled:
                    Disable();
                    State = SubscriptionState.Unsubscribing;
                    break;
                case SubscriptionState.Unsubscribing:
                case SubscriptionState.Subscribed:
                    State = SubscriptionState.Unsubscribing;
                    break;
                case SubscriptionState.Subscribing:
                    State = SubscriptionState.Unsubscribing;
                    // Coming from a failed Subscribe, complementing turns "subscribed" into "still
                    // to remove" and the reverse. For example, with bits {1,0,1} only subscribers
                    // 0 and 2 get an unsubscribe session, while subscriber 1, which never
                    // subscribed, counts as done.
                    _publisherSuccess = !_publisherSuccess;
                    _subscriberSuccessSet.Complement();
                    break;
                case SubscriptionState.Disposed:
                    throw new ObjectDisposedException(GetType().Name);
                case SubscriptionState.Unsubscribed:
                    throw new InvalidOperationException("The subscription can't be unsubscribed when in state \"" + State + "\".");
                default:
                    throw new InvalidOperationException("Internal error: unknown subscription state \"" + State + "\".");
                }
                // Only the first session exception is kept, and it is thrown after all stations
                // have been tried.
                TriaLinkException savedException = null;

                if (!_publisherSuccess) {
                    if (Publisher.IsImplicit) {
                        _publisherSuccess = true;
                    }
                    else {
                        IPublishSession publishSession = null;
                        try {
                            publishSession = Manager.TriaLink.Unpublish(this, null, this);
                            if (publishSession.WaitResponse()) {
                                // Removal is confirmed by a zero Id and a zero offset for every
                                // publisher register. A timeout leaves the flag false without an
                                // exception, so it surfaces as the publisher failure below.
                                _publisherSuccess = publishSession.PublishResponse.SubscriptionId == 0;
                                var offsets = publishSession.PublishResponse.GetPublishRegisterOffsets();
                                for (var i = 0; i < Publisher.RegisterCount; i++) {
                                    _publisherSuccess &= offsets[i] == 0;
                                }
                            }
                        }
                        catch (TriaLinkException e) {
                            savedException = savedException ?? e;
                        }
                        finally {
                            if (publishSession != null) {
                                publishSession.Deactivate();

                            }
                        }
                    }
                }
                if (SubscriberGroup != null) {
                    for (var i = 0; i < SubscriberGroup.Count; i++) {
                        if (!_subscriberSuccessSet[i]) {
                            var subscriber = _subscribers[i];
                            var subscriberStation = subscriber.Participant;
                            if (subscriberStation == Manager.TriaLink.GroupManager.AdapterStation) {
                                _subscriberSuccessSet[i] = true;
                            }
                            else {
                                // start an unsubscribe session for each subscriber with address.
                                ISubscribeSession subscribeSession = null;
                                try {
                                    subscribeSession = Manager.TriaLink.Unsubscribe(this, null, this, i);
                                    if (subscribeSession.WaitResponse()) {
                                        // A subscriber counts as removed only if the Id and every
                                        // returned offset are zero. A timeout leaves the bit
                                        // clear, which later raises the subscriber failure.
                                        _subscriberSuccessSet[i] = subscribeSession.SubscribeResponse.SubscriptionId == 0x00;
                                        var offsets = subscribeSession.SubscribeResponse.GetSubscribeRegisterOffsets();
                                        for (var j = 0; j < offsets.Length; j++) {
                                            _subscriberSuccessSet[i] &= offsets[j] == 0x00000000;
                                        }
                                    }
                                }
                                catch (TriaLinkException e) {
                                    savedException = savedException ?? e;
                                }
                                finally {
                                    if (subscribeSession != null) {
                                        subscribeSession.Deactivate();
                                    }
                                }
                            }
                        }
                    }
                }

                // A session exception is reported before the publisher flag, and the publisher
                // flag before the subscriber bits. The flags are kept, so a repeated call resumes
                // where this one stopped.
                if (savedException != null) {
                    throw savedException;
                }
                if (!_publisherSuccess) {
                    throw new TriaLinkException("The publisher station failed to remove the subscription.");
                }
                if (_subscriberSuccessSet.Count < _subscriberSuccessSet.Length) {
                    throw new TriaLinkException("A subscriber station failed to remove the subscription.");
                }
                // The group is released only here, after every station has confirmed removal.
                if (SubscriberGroup != null) {
                    SubscriberGroup.ReleaseClaim(this);
                    SubscriberGroup = null;
                }
                State = SubscriptionState.Unsubscribed;
                _publisherSuccess = false;
                _subscriberSuccessSet.Clear();
            }
        }
    }
}
