/*
 * Keeps one sub observer per request destination (the device, each drive axis and each Tama node
 * present at construction) and uses them to drive tracked requests through their executing and
 * terminated states as transitions decoded from station event packets arrive. Clients register
 * through AddObserver or AddHandler; the first client creates and enables a subscription through
 * the observation factory, and removing the last client disposes it. The client table, sub
 * observers and handler tables are changed only while holding ObserverLock, which is the client
 * hashtable itself. OnStateTransition first logs fault and disabled errors, then, under the lock,
 * supersedes older accepted requests and hands the new request to its destination's sub observer
 * as Fulfilled or Aborted. Requests with no tracker get their state set directly on the request.
 */
namespace Melbenex.Tam.Requests
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Melbenex.TriaLink;
    using Melbenex.TriaLink.Packets;
    using Melbenex.Tam.Subscriptions;
    using Melbenex.Tam.Registers;
    using Melbenex.Threading;
    using Melbenex.Diagnostics;

    /// <summary>
    /// Translates sequences of state events reported by the station to Tam transactions.
    /// </summary>
    /// <remarks>
    /// Implements the observant/observer design pattern.
    /// </remarks>
    internal sealed class DeviceStateObserver : ISubscriptionHandlerFactory<ObservationHandler>, IDisposable
    {
        readonly TamDevice _device;
        /// <summary>
        /// The device seen as a drive, or null when it is not one; the constructor and the
        /// device-request path of OnStateTransition skip axis handling when it is null.
        /// </summary>
        readonly ITamDrive _drive;
        readonly ObservationFactory _observationFactory;

        /// <summary>
        /// All the clients that are observed.
        /// Must be locked with <see cref="ObserverLock"/>.
        /// </summary>
        readonly Hashtable _observingClients = new Hashtable();

        /// <summary>
        /// Register all the handlers registered by handlers.
        /// </summary>
        readonly IDictionary<TransitionMasks, EventHandler<StateTransition>> _handlers = new Dictionary<TransitionMasks, EventHandler<StateTransition>>();

        /// <summary>
        /// Created when the first client is added and cleared when the last one is removed or on
        /// Dispose; OnLinkBooted replaces it only while it is set.
        /// </summary>
        IClientSubscription _subscription;

        /// <summary>
        /// Tracks the enumeration of <see cref="_handlers"/>.
        /// </summary>
        readonly ReferenceCounter _handlerEnumeratorCounter = new ReferenceCounter();

        /// <summary>
        /// Mapper to register the native handlers as client identity.
        /// </summary>
        readonly IDictionary<KeyValuePair<EventHandler<StateTransition>, TransitionMasks>, object> _distinctHandlers = new Dictionary<KeyValuePair<EventHandler<StateTransition>, TransitionMasks>, object>();

        /// <summary>
        /// All the sub observers of this station.
        /// </summary>
        readonly IDictionary<ITamRequestDestination, ISubStateObserver> _subStateObservers = new Dictionary<ITamRequestDestination, ISubStateObserver>();

        /// <summary>
        /// Set by Dispose; AddObserver, RemoveObserver, AddHandler and RemoveHandler then throw
        /// ObjectDisposedException.
        /// </summary>
        bool _disposed;

        public DeviceStateObserver(TamDevice device)
        {
            if (device == null)
                throw new ArgumentNullException("device");

            _device = device;
            _drive = device as ITamDrive;
            _observationFactory = new ObservationFactory(this);

            // The device's own sub observer is always present, and OnStateTransition indexes it
            // directly without a ContainsKey check.
            _subStateObservers[_device] = new SubStateObserver<DeviceState>(this);
            if (_drive != null)
            {
                foreach (var a in _drive.Axes)
                    _subStateObservers[a] = new SubStateObserver<AxisState>(this);
            }
            // Both event subscriptions are undone in Dispose.
            _device.Station.Link.Booted += OnLinkBooted;
            _device.NodesChanging += OnDeviceNodesChanging;

            // Nodes are keyed like any other destination, and their sub observers track a plain
            // int state.
            foreach (var node in _device.TamaManager.Nodes)
                _subStateObservers[node] = new SubStateObserver<int>(this);
        }

        public void Dispose()
        {
            // Set first so that later client and handler calls fail at once.
            _disposed = true;
            _device.NodesChanging -= OnDeviceNodesChanging;
            _device.Station.Link.Booted -= OnLinkBooted;
            // The field is cleared before disposing, so OnLinkBooted, which acts only on a set
            // subscription, does not create a new one afterwards.
            var subscription = _subscription;
            _subscription = null;
            DisposeSubscription(subscription);
        }

        internal object ObserverLock
        {
            // Monitor locks are reentrant, so methods that already hold this lock, such as
            // AddHandler calling AddObserver, can take it again; StateTransition's constructor
            // locks it as well.
            get { return _observingClients; }
        }

        public TamDevice Device
        {
            get { return _device; }
        }

        public int ObserverCount
        {
            // Read without the lock here; callers that need a stable count read it while holding
            // ObserverLock.
            get { return _observingClients.Count; }
        }

        /// <summary>
        /// Shared wait logic: returns true at once when the condition already holds or the
        /// destination has no sub observer, and false at once for a request that its sub observer
        /// does not track; otherwise it blocks through the tracker's wait for at most the given
        /// timeout.
        /// </summary>
        bool Wait(TamRequest request, int millisecondsTimeout, Predicate<TamRequestState> condition, Func<RequestTracker, Func<int, bool>> coreWait)
        {
            if (request.Owner != this)
                throw new ArgumentException("The request is owned by another observer", "request");

            // Throws InvalidOperationException when no client is registered, so a wait is refused
            // while no subscription exists.
            AssertObservers();

            RequestTracker tracker;
            lock (ObserverLock)
            {
                // The state and the tracker are read under the same lock that OnStateTransition
                // holds when it advances trackers, so they are consistent with each other.
                if (condition(request.CurrentState) || !_subStateObservers.ContainsKey(request.Identification.Destination))
                {
                    tracker = null;
                }
                else
                {
                    var observer = _subStateObservers[request.Identification.Destination];
                    // A request that was never registered with this sub observer (an untracked
                    // one from FindOrCreateTamRequest) has no tracker to wait on, so it answers
                    // from its current state, which does not meet the condition.
                    if (!observer.TryGetValue(request.Identification, out tracker))
                        return false;
                }
            }

            // The blocking wait runs after the lock is released; holding it would stop
            // OnStateTransition from advancing the tracker being waited on.
            return tracker == null ? true : coreWait(tracker)(millisecondsTimeout);
        }

        static void DisposeSubscription(ISubscription subscription)
        {
            // A null subscription is accepted and ignored.
            if (subscription != null)
            {
                try
                {
                    // The order is disable, unsubscribe, dispose; if one step throws one of the
                    // caught exceptions, the remaining steps are skipped, and the failure is
                    // logged rather than rethrown.
                    subscription.Disable();
                    subscription.Unsubscribe();
                    subscription.Dispose();
                }
                catch (SubscriptionException ex)
                {
                    Log.Complain("DSO: Could not dispose subscription.", ex);
                }
                catch (InvalidOperationException ex)
                {
                    Log.Complain("DSO: Could not dispose subscription.", ex);
                }
            }
        }

        void OnLinkBooted(object sender, BootedEventArgs e)
        {
            // Only an existing subscription is recreated after a boot, because with no clients
            // there is none to restore.
            if (_subscription != null)
            {
                var station = _device.Station;
                // The conditional access yields null when the adapter is not a TamFullAdapter, so
                // the comparison fails and nothing is recreated.
                if (station == (station.Link.Adapter as TamFullAdapter)?.AdapterStation)
                {
                    try
                    {
                        // The old reference is overwritten by the new subscription.
                        _subscription = _observationFactory.CreateAndEnableSubscription();
                    }
                    catch (SubscriptionException ex)
                    {
                        // On failure the field keeps its previous subscription.
                        Log.Complain(ex);
                    }
                }
            }
        }

        void OnDeviceNodesChanging(object sender, NodesChangingEventArgs e)
        {
            lock (ObserverLock)
            {
                // A change already cancelled by another handler is left alone.
                if (!e.Cancel)
                {
                    foreach (var node in e.ChangingNodes)
                    {
                        // Only axes are checked, and other node types pass through; the !e.Cancel
                        // test stops the checks after the first refusal, so its comment is kept.
                        var axis = node as TamAxis;
                        if (axis != null && !e.Cancel)
                        {
                            if (!_subStateObservers.ContainsKey(axis))
                            {
                                // An axis that has no sub observer is refused.
                                e.Cancel = true;
                                e.CancelComment = "Requests must be issued to a known axis.";
                            }
                            else if (_subStateObservers[axis].Count > 0)
                            {
                                // An axis is refused while its sub observer still holds trackers,
                                // that is, while it has pending requests.
                                e.Cancel = true;
                                e.CancelComment = "There are pending requests to the axes.";
                            }
                        }
                    }
                }
            }
        }

        internal static TamRequestResolution UseThisOrDefault(TamRequestResolution resolution, TamRequestResolution @default)
        {
            // For example, None with a default of Aborted gives Aborted, and Fulfilled with any
            // default gives Fulfilled.
            return resolution != TamRequestResolution.None ? resolution : @default;
        }

        internal void RegisterOrTerminate(TamRequest request)
        {
            if (request.Owner != this)
                throw new ArgumentException("The request must belong to this observer", "request");

            lock (ObserverLock)
            {
                // A tracker is created only while a client exists and the destination is known;
                // otherwise the request is terminated at once as Unknown with no successor.
                if (ObserverCount > 0 && _subStateObservers.ContainsKey(request.Identification.Destination))
                {
                    RequestTracker.CreateAndRegister(_subStateObservers[request.Identification.Destination], request);
                }
                else
                {
                    request.SetTerminated(TamRequestResolution.Unknown, null);
                }
            }
        }

        /// <summary>
        /// Returns the request tracked under this destination and id, or otherwise a new request
        /// that is not registered with any tracker; returns null when the destination has no sub
        /// observer.
        /// </summary>
        internal TamRequest FindOrCreateTamRequest(TamValue32 tamRequestId, ITamRequestDestination destination)
        {
            var identification = new TamRequestIdentification(destination, tamRequestId);
            TamRequest result = null;

            lock (ObserverLock)
            {
                if (_subStateObservers.ContainsKey(destination))
                {
                    var observer = _subStateObservers[destination];
                    if (observer.ContainsKey(identification))
                    {
                        result = observer[identification].Request;
                    }
                    else
                    {
                        result = new TamRequest(this, destination, tamRequestId);
                        ITamRequestSource source = result.Identification.Source;
                        // The source comes from the new request's identification; the link, a
                        // station or a Tama virtual machine count as known, and any other source
                        // is logged with its session id but still returned.
                        if (source == Device.Station.Link ||
                            source is TamStation ||
                            source is TamaVirtualMachine)
                        {
                            /* known source */
                        }
                        else
                        {
                            Log.Complain("Unclassified request [session Id 0x{0:x}] for {1}.", result.Identification.SessionId, destination.ShortDescriptionOrName);
                        }
                    }
                }
            }
            return result;
        }

        internal void AssertObservers()
        {
            if (ObserverCount == 0)
                throw new InvalidOperationException("No observers present.");
        }

        internal bool WaitForExecuting(TamRequest request, int millisecondsTimeout)
        {
            // The condition tests whether the request has already been executing, so a request
            // that is already executing or later returns at once.
            return Wait(request, millisecondsTimeout, RequestTracker.WasExecuting, tracker => tracker.WaitForExecuting);
        }

        internal void SetExecuting(TamRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request");

            if (request.Owner != this)
                throw new ArgumentException("The request does not belong to this observer", "request");

            lock (ObserverLock)
            {
                // Only requests that have not reached Executing are advanced, so calling this
                // again or after termination does nothing.
                if (request.CurrentState < TamRequestState.Executing)
                {
                    var identification = request.Identification;
                    RequestTracker tracker = null;
                    if (_subStateObservers.ContainsKey(identification.Destination))
                    {
                        var observer = _subStateObservers[identification.Destination];
                        if (observer.ContainsKey(identification))
                            tracker = observer[identification];
                    }
                    // A tracked request advances through its tracker, and an untracked one is set
                    // directly on the request.
                    if (tracker != null)
                    {
                        tracker.Execute();
                    }
                    else
                    {
                        request.SetExecuting();
                    }
                }
            }
        }

        internal bool WaitForTermination(TamRequest request, int millisecondsTimeout)
        {
            // An already terminated request returns true without waiting.
            return Wait(request, millisecondsTimeout, RequestTracker.IsTerminated, tracker => tracker.WaitForTermination);
        }

        /// <remarks>
        /// The method must not lock the request as it called from within the request.
        /// </remarks>
        internal void Terminate(TamRequest request, TamRequestResolution termination, TamRequest successor)
        {
            if (request == null)
                throw new ArgumentNullException("request");

            if (request.Owner != this)
                throw new ArgumentException("The request does not belong to this observer.", "request");

            lock (ObserverLock)
            {
                // Terminating an already terminated request does nothing.
                if (request.CurrentState != TamRequestState.Terminated)
                {
                    var identification = request.Identification;
                    var destination = identification.Destination;
                    RequestTracker tracker = null;
                    ISubStateObserver observer = null;
                    if (_subStateObservers.ContainsKey(destination))
                    {
                        observer = _subStateObservers[destination];
                        // Reset is called on the destination's sub observer for any request that
                        // is not yet terminated, tracked or not.
                        observer.Reset();
                        if (observer.ContainsKey(identification))
                            tracker = observer[identification];
                    }
                    if (tracker != null)
                    {
                        // The tracker is removed after terminating it, so the destination no
                        // longer counts the request as pending, which is what
                        // OnDeviceNodesChanging and the abort methods look at.
                        tracker.Terminate(termination, successor);
                        observer.Remove(identification);
                    }
                    else
                    {
                        request.SetTerminated(termination, successor);
                    }
                }
            }
        }

        internal void OnStateTransition(StateTransition transition)
        {
            string name = null;
            // Logging happens before the lock is taken and does not affect request handling.
            if (transition.States.DeviceTransition)
            {
                if (transition.States.DeviceState == DeviceState.FaultReactionActive)
                {
                    name = _device.Station.Name;
                    // Can be a desired error, e.g. in over-temperature or under-voltage test.
                    Log.Warn("{0} has {1}.", new object[] { name, FormattingHelper.EnumToString(transition.Errors.DeviceError) });
                }
            }
            // The count is fixed by StateTransition at two entries, whether or not the device has
            // that many axes.
            for (int i = 0; i < transition.AxisRequests.Count; i++)
            {
                // A warning is logged only for an axis that changed state, has a non-default error
                // and is now Disabled; the station name is fetched once, and only if needed.
                if (transition.States.HasAxisTransition(i) && transition.Errors.GetAxisError(i) != default(AxisErrorIdentification))
                {
                    if (transition.States.GetAxisState(i) == AxisState.Disabled)
                    {
                        if (name == null)
                        {
                            name = _device.Station.Name;
                        }
                        // Can be a desired error, e.g. in over-temperature test.
                        Log.Warn("{0}[{1}] has {2}.", name, i, FormattingHelper.EnumToString(transition.Errors.GetAxisError(i)));
                    }
                }
            }

            lock (ObserverLock)
            {
                // DeviceRequest
                var deviceRequest = transition.DeviceRequest;
                // Set only when the packet reported a device transition.
                if (deviceRequest != null)
                {
                    // A device error while not Operational counts as bad. Older requests end as
                    // Superseded; the new request is resolved as Aborted when bad, else as
                    // Fulfilled, as the axis requests below are.
                    var bad = transition.Errors.DeviceError != DeviceErrorIdentification.None && transition.States.DeviceState != DeviceState.Operational;
                    var resolution = bad ? TamRequestResolution.Aborted : TamRequestResolution.Fulfilled;
                    var axesAndDevice = new List<RequestTracker>();
                    // When the device is not Operational, pending axis requests are gathered as
                    // well, so the device request supersedes them too.
                    if (_drive != null && (bad || transition.States.DeviceState != DeviceState.Operational))
                    {
                        foreach (var axis in _drive.Axes)
                            axesAndDevice.AddRange(_subStateObservers[axis].Values);
                    }
                    axesAndDevice.AddRange(_subStateObservers[_device].Values);
                    // The trackers are collected into a list before Terminate runs, because
                    // Terminate removes trackers from their sub observers.
                    foreach (var oldTracker in axesAndDevice)
                    {
                        var isSame = oldTracker.Request == deviceRequest;
                        // skip if people terminate the device request 
                        if (!isSame && oldTracker.Request.WasAcceptedBefore(transition.Timestamp))
                        {
                            Terminate(oldTracker.Request, TamRequestResolution.Superseded, deviceRequest);
                        }
                    }
                    // FindOrCreateTamRequest keyed this request to the device, so the lookup
                    // reaches the device's sub observer.
                    _subStateObservers[deviceRequest.Identification.Destination].OnTransition(transition.States.DeviceState, deviceRequest, resolution);
                }

                // AxisRequest
                for (int index = 0; index < transition.AxisRequests.Count; index++)
                {
                    var axisRequest = transition.AxisRequests[index];
                    if (axisRequest != null)
                    {
                        // A null entry, from an axis with no transition or no sub observer, and a
                        // destination that is no longer known are both skipped.
                        if (_subStateObservers.ContainsKey(axisRequest.Identification.Destination))
                        {
                            var observer = _subStateObservers[axisRequest.Identification.Destination];
                            // When observer.OnTransition() is invoked all trackers of observer and trackers of this[i] will be removed.
                            foreach (var oldTracker in new List<RequestTracker>(observer.Values))
                            {
                                var isSame = oldTracker.Request == axisRequest;
                                // don't supersede if people terminate the axis request.
                                if (!isSame && oldTracker.Request.WasAcceptedBefore(transition.Timestamp))
                                {
                                    Terminate(oldTracker.Request, TamRequestResolution.Superseded, axisRequest);
                                }
                            }
                            // Each axis is resolved from its own error: a default error gives
                            // Fulfilled, anything else gives Aborted.
                            var resolution = transition.Errors.GetAxisError(index) == default(AxisErrorIdentification) ? TamRequestResolution.Fulfilled : TamRequestResolution.Aborted;
                            observer.OnTransition(transition.States.GetAxisState(index), axisRequest, resolution);
                        }
                    }
                }
            }
        }

        internal void SynchronizeAxes()
        {
            lock (ObserverLock)
            {
                // remove all that do not exist any longer.
                foreach (var destination in new List<ITamRequestDestination>(_subStateObservers.Keys))
                {
                    var axis = destination as TamAxis;
                    if (axis != null && !_drive.Axes.Contains(axis))
                    {
                        var observer = _subStateObservers[axis];
                        // The trackers of a vanished axis are aborted with no successor before its
                        // whole sub observer is dropped.
                        foreach (var tracker in observer.Values)
                        {
                            tracker.Terminate(TamRequestResolution.Aborted, null);
                        }
                        _subStateObservers.Remove(destination);
                    }
                }

                // add all that do not exist yet.
                foreach (var axis in _drive.Axes)
                {
                    if (!_subStateObservers.ContainsKey(axis))
                    {
                        _subStateObservers[axis] = new SubStateObserver<AxisState>(this);
                    }
                }
            }
        }

        /// <summary>
        /// Enumerates all client keyed by the transition mask.
        /// </summary>
        /// <returns>
        /// An enumerator that synchronizes with the changes as they occur.
        /// Must be disposed when the lock is lifted.
        /// </returns>
        public IEnumerator<KeyValuePair<TransitionMasks, EventHandler<StateTransition>>> GetEnumerator()
        {
            // AddHandler and RemoveHandler refuse to change the handler table while this counter
            // is positive.
            return SafeEnumerator.Create<KeyValuePair<TransitionMasks, EventHandler<StateTransition>>>(_handlers.GetEnumerator(), _handlerEnumeratorCounter);
        }

        /// <summary>
        /// Adds a client that is identified by the given <paramref name="clientIdentification"/>.
        /// </summary>
        /// <param name="clientIdentification"></param>
        /// <exception cref="SubscriptionException">Was unable to create a subscription. <see cref="SubscriptionException.Error"/>.</exception>
        /// <exception cref="ArgumentNullException">clientIdentification</exception>
        /// <exception cref="ArgumentException">Client already added.</exception>
        /// <exception cref="ObjectDisposedException"></exception>
        /// <returns>The count of observers.</returns>
        public int AddObserver(object clientIdentification)
        {
            if (clientIdentification == null)
                throw new ArgumentNullException("clientIdentification");

            if (_disposed)
                throw new ObjectDisposedException(GetType().Name);

            lock (ObserverLock)
            {
                if (_observingClients.ContainsKey(clientIdentification))
                    throw new ArgumentException("The specified client is already registered.", "clientIdentification");

                // Only the first client creates the subscription; if creation throws, the client
                // is not added because the Add comes afterwards.
                if (_subscription == null)
                    _subscription = _observationFactory.CreateAndEnableSubscription();

                // The hashtable serves as a set, and its values are unused.
                _observingClients.Add(clientIdentification, null);
                // The returned count includes the client just added.
                return ObserverCount;
            }
        }

        /// <summary>
        /// Removes a client that is identified by the given <paramref name="clientIdentification"/>.
        /// </summary>
        /// <param name="clientIdentification"></param>
        /// <exception cref="ArgumentNullException">clientIdentification</exception>
        /// <exception cref="ArgumentException">Client not added.</exception>
        /// <exception cref="ObjectDisposedException"></exception>
        /// <returns>The new count of observers.</returns>
        public int RemoveObserver(object clientIdentification)
        {
            if (clientIdentification == null)
                throw new ArgumentNullException("clientIdentification");

            if (_disposed)
                throw new ObjectDisposedException(GetType().Name);

            ISubscription subscriptionToDispose;
            // The placeholder is always overwritten before it is returned, because an unknown
            // client throws first.
            var count = -2;
            lock (ObserverLock)
            {
                if (!_observingClients.ContainsKey(clientIdentification))
                    throw new ArgumentException("The specified client is not registered", "clientIdentification");

                _observingClients.Remove(clientIdentification);
                count = ObserverCount;
                // When the last client leaves, the subscription is detached under the lock, so
                // only this caller disposes it, and it is disposed after this block.
                if (count == 0)
                {
                    subscriptionToDispose = _subscription;
                    _subscription = null;
                }
                else
                {
                    subscriptionToDispose = null;
                }
            }

            DisposeSubscription(subscriptionToDispose);

            return count;
        }

        public void AddHandler(EventHandler<StateTransition> handler, TransitionMasks transitions)
        {
            lock (ObserverLock)
            {
                if (_disposed)
                    throw new ObjectDisposedException(GetType().Name);

                if (_handlerEnumeratorCounter.Positive)
                    throw new InvalidOperationException("Must not add a transition handler inside a handler.");

                object clientIdentification;
                // A handler is normally its own client identity, but if that delegate is already a
                // client, as when the same handler is added with a second mask, a fresh object is
                // used so AddObserver accepts it.
                if (_observingClients.ContainsKey(handler))
                    clientIdentification = new object();
                else
                    clientIdentification = handler;

                var key = new KeyValuePair<EventHandler<StateTransition>, TransitionMasks>(handler, transitions);
                // Adding the same handler with the same mask twice throws here, before any client
                // is added.
                _distinctHandlers.Add(key, clientIdentification); // <-- ArgumentException

                // Throws SubscriptionException, InvalidOperationException
                bool handlerRegistered = false;
                try
                {
                    AddObserver(clientIdentification); // <-- Throws SubscriptionException, InvalidOperationException
                    handlerRegistered = true;
                }
                finally
                {
                    // If AddObserver throws, the mapping is rolled back so the pair can be added
                    // again later.
                    if (!handlerRegistered)
                        _distinctHandlers.Remove(key);
                }

                if (!_handlers.ContainsKey(transitions))
                {
                    // Creating the entry as null lets the += below combine the handler into a new
                    // delegate; handlers that share a mask form one multicast delegate.
                    _handlers[transitions] = null;
                }
                _handlers[transitions] += handler;
            }
        }

        public void RemoveHandler(EventHandler<StateTransition> handler, TransitionMasks transitions)
        {
            lock (ObserverLock)
            {
                if (_disposed)
                    throw new ObjectDisposedException(GetType().Name);

                if (_handlerEnumeratorCounter.Positive)
                    throw new InvalidOperationException("Must not remove a transition handler inside a handler.");

                var key = new KeyValuePair<EventHandler<StateTransition>, TransitionMasks>(handler, transitions);
                // An unknown handler and mask pair throws KeyNotFoundException before any state
                // changes.
                var clientIdentification = _distinctHandlers[key];
                _distinctHandlers.Remove(key);

                // The outer lock is still held here, so when this is the last client the
                // subscription is disposed with the lock held.
                RemoveObserver(clientIdentification);

                if (_handlers.ContainsKey(transitions))
                {
                    var current = _handlers[transitions];
                    // Removing the last handler for a mask yields null, and the mask is then
                    // dropped from the table.
                    current -= handler;
                    if (current == null)
                    {
                        _handlers.Remove(transitions);
                    }
                    else
                    {
                        _handlers[transitions] = current;
                    }
                }
            }
        }

        public void AbortTamRequests(ITamRequestDestination destination)
        {
            lock (ObserverLock)
            {
                if (_subStateObservers.ContainsKey(destination))
                {
                    var observer = _subStateObservers[destination];
                    // A copy is enumerated so the loop stays valid should Abort remove trackers
                    // from the sub observer.
                    foreach (var kvp in new List<RequestTracker>(observer.Values))
                        kvp.Request.Abort();
                }
            }
        }

        public void AbortAllTamRequests()
        {
            lock (ObserverLock)
            {
                // The same copying applies to every destination's trackers.
                foreach (var observer in _subStateObservers.Values)
                {
                    foreach (var kvp in new List<RequestTracker>(observer.Values))
                        kvp.Request.Abort();
                }
            }
        }

        ObservationHandler ISubscriptionHandlerFactory<ObservationHandler>.CreateSubscriptionHandler(IClientSubscription<ObservationHandler> subscription)
        {
            // Each subscription gets a handler bound to this observer; StateTransition reaches the
            // observer back through the handler's Observer property.
            return new ObservationHandler(this, subscription);
        }
    }
}
