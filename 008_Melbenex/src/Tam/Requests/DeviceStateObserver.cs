/*
 * Keeps track of the TAM requests sent to one device and resolves them from the state transitions
 * the device reports. Requests are stored in `_requests` keyed by identification, and each one's
 * RequestTracker is also added to the device sub-state observer; lookups lock `_requests` and then
 * act on the tracker outside the lock. OnStateTransition hands the device, per-axis, isochronous
 * and asynchronous tama parts of every transition to four sub-state observers, whose rules start
 * or terminate the trackers. Observer and handler registration is delegated to `Observers`.
 */
using System;

using System.Collections.Generic;

using Melbenex.Exceptions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.Utilities;

namespace Melbenex.Tam.Requests
{

    sealed partial class DeviceStateObserver : ISubscriptionHandlerFactory<ObservationHandler>, IDisposable
    {
        /// <inheritdoc/>
        public void Dispose()
        {
            // Observers are disposed before the requests are aborted, so no further transition
            // handlers run while every tracked request is terminated with ByFirmware.
            Observers.Dispose();
            AbortAllTamRequests();
        }

        internal object ObserverLock { get; } = new object();

        /// <summary>Gets the device being observer.</summary>
        public TamDevice Device { get; }

        /// <summary>Gets the number of observers.</summary>
        public int ObserverCount => Observers?.Subscriptions.Count ?? 0;

        /// <summary>
        /// Maps DontCare to the given default and passes any other resolution through: (DontCare,
        /// Success) gives Success, while (ByFirmware, Success) stays ByFirmware.
        /// </summary>
        internal static TamRequestResolution UseThisOrDefault(TamRequestResolution resolution, TamRequestResolution @default) => resolution == TamRequestResolution.DontCare ? @default : resolution;

        internal void RegisterOrTerminate(TamRequest request)
        {
            // Only live requests can be registered; a request already Terminated fails the
            // argument assertion.
            Assert.Argument(nameof(request), request.CurrentState != TamRequestState.Terminated);

            lock (_requests)
            {
                // Creating the tracker also adds it to `_devRequests`, so every registered request
                // is held by the device sub-state observer as well.
                _requests.Add(request.Identification, RequestTracker.CreateAndRegister(_devRequests, request));
            }
        }

        internal TamRequest FindOrCreateTamRequest(TamValue32 tamRequestId, ITamRequestDestination destination)
        {
            // The identification keeps only the session bits of the raw id plus the destination,
            // the two fields equality compares, so it matches a registered request with the same
            // session id and destination.
            var identification = new TamRequestIdentification(destination, tamRequestId);
            RequestTracker tracker;
            lock (_requests)
            {
                if (_requests.TryGetValue(identification, out tracker))
                {
                    return tracker.Request;
                }
            }
            // Ids that are not tracked are handed to UnsolicitedRequest, after the lock is
            // released.
            return UnsolicitedRequest.OnNewTamRequest(identification, this);
        }

        /// <summary>
        /// Waits inside Services.SyncContext.Run for the request to reach a state ordered after
        /// Terminated.
        /// </summary>
        internal bool WaitForExecuting(TamRequest request, int millisecondsTimeout) => Services.SyncContext.Run(Time.Into(millisecondsTimeout), () =>
        {
            RequestTracker tracker;
            lock (_requests)
            {
                if (!_requests.TryGetValue(request.Identification, out tracker))
                {
                    // A request that is no longer tracked is judged by its current state alone,
                    // without waiting.
                    return RequestTracker.WasExecuting(request.CurrentState);
                }
            }
            // The tracker is waited on outside the lock, so other lookups are not held up for the
            // whole timeout.
            return tracker.WaitForExecuting(millisecondsTimeout);
        });

        internal void SetExecuting(TamRequest request)
        {
            // Only the observer that owns the request may change its state.
            Assert.Argument(nameof(request.Owner), request.Owner == this);

            RequestTracker tracker;
            lock (_requests)
            {
                if (!_requests.TryGetValue(request.Identification, out tracker))
                {
                    throw new InvalidOperationException($"The device is not observing the request {request} and hence cannot set the state {TamRequestState.Executed}.");
                }
            }
            // Execute returns at once; the request's SetExecuting runs on a task.
            tracker.Execute();
        }

        /// <summary>
        /// Same lookup pattern as WaitForExecuting, but the condition is reaching Terminated.
        /// </summary>
        internal bool WaitForTermination(TamRequest request, int millisecondsTimeout) => Services.SyncContext.Run(Time.Into(millisecondsTimeout), () =>
        {
            RequestTracker tracker;
            lock (_requests)
            {
                if (!_requests.TryGetValue(request.Identification, out tracker))
                {
                    return RequestTracker.IsTerminated(request.CurrentState);
                }
            }
            return tracker.WaitForTermination(millisecondsTimeout);
        });

        internal void Terminate(TamRequest request, TamRequestResolution termination, TamRequest successor)
        {
            Assert.Argument(nameof(request), request != null);
            Assert.Argument(nameof(request.Owner), request.Owner == this);

            RequestTracker tracker;
            lock (_requests)
            {
                if (!_requests.TryGetValue(request.Identification, out tracker))
                {
                    throw new InvalidOperationException($"The device is not observing the request {request} and hence cannot set the states {TamRequestState.Executed} or {TamRequestState.Terminated}.");
                }
            }
            // The successor is passed on only when it is a CombinedTamRequest; any other type
            // becomes null through the as cast.
            tracker.Terminate(termination, successor as CombinedTamRequest);
        }

        /// <summary>
        /// Applies one reported transition: tama trackers are pruned or reset first, then each
        /// sub-state observer receives its part of the states, its request and its error, with
        /// DontCare errors treated as Success.
        /// </summary>
        internal void OnStateTransition(StateTransition transition)
        {
            System.Diagnostics.Debug.WriteLine(transition);

            // Unobserved iso tama trackers are dropped before any rule is applied.
            IterRequests(_isoTamRequests.RemoveUnobserved);
            // throws if the transition is unexpected

            // Firmware bug TAM112-1780: The overflow counter for iso-tama is unreliable
            // Only clear on the Q0.
            if (TamDevice.SilentMask == (transition.States.DiaTama & TamDevice.SilentMask))
            {
                // Iso tama trackers are reset only when all SilentMask bits are set in the DiaTama
                // state.
                IterRequests(_isoTamRequests.ResetIfObserved);
            }

            var asyErrors = transition.Errors.DiaTama.AllErrors;
            // Asynchronous tama trackers are reset when the collected DiaTama errors pass the
            // OrDefault test against SilentMask.
            if (new TamValue32(asyErrors).OrDefault(TamDevice.SilentMask, out _))
            {
                IterRequests(_asyTamRequests.ResetIfObserved);
            }

            // _devRequests processed first, to set the won Termination (_axRequests use it)
            _devRequests.OnTransition(transition.States, transition.DeviceRequest, UseThisOrDefault(transition.Errors.GlobalAxis.AllErrors.Devices, TamRequestResolution.Success));
            // Each axis listed in AxisRequests is dispatched with its own state, its own request
            // and the device error of that axis.
            transition.AxisRequests.ForEach((TamAxis axisIndex) => _axRequests.OnTransition(transition.States.GetAxis(axisIndex), transition.AxisRequests[axisIndex], UseThisOrDefault(transition.Errors.GlobalAxis.GetAxis(axisIndex).Device, TamRequestResolution.Success)));
            _isoTamRequests.OnTransition(transition.States.TamaIso, transition.IsoTamaRequest, UseThisOrDefault(transition.Errors.DiaTama.IsoAll.Device, TamRequestResolution.Success));
            _asyTamRequests.OnTransition(transition.States.TamaAsy, transition.AsyTamaRequest, UseThisOrDefault(transition.Errors.DiaTama.AsyAll.Device, TamRequestResolution.Success));
        }

        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        internal void SynchronizeAxes() { }

        public IEnumerator<KeyValuePair<TransitionMasks, EventHandler<StateTransition>>> GetEnumerator() => Observers.GetEnumerator();

        /// <summary>
        /// Registers an interest in state transitions.
        /// </summary>
        /// <param name="clientIdentification"></param>
        /// <returns>The number of observers.</returns>
        public int AddObserver(object clientIdentification) => Observers.StartObserving(clientIdentification);

        /// <summary>
        /// Unregisters an interest in state transitions.
        /// </summary>
        /// <param name="clientIdentification"></param>
        /// <returns>The number of observers.</returns>
        public int RemoveObserver(object clientIdentification) => Observers.StopObserving(clientIdentification);

        /// <summary>
        /// Registers an <see cref="EventHandler{TransitionEvent}"/> to act on
        /// the specified <paramref name="transitions"/>.
        /// </summary>
        /// <param name="handler">The handler to register.</param>
        /// <param name="transitions">The transitions to act upon.</param>
        public void AddHandler(EventHandler<StateTransition> handler, TransitionMasks transitions) => Observers.AddHandler(handler, transitions);

        /// <summary>
        /// Removes an <see cref="EventHandler{TransitionEvent}"/> from the
        /// specified <paramref name="transitions"/>.
        /// </summary>
        /// <param name="handler">The handler to remove.</param>
        /// <param name="transitions">The transitions to act upon.</param>
        public void RemoveHandler(EventHandler<StateTransition> handler, TransitionMasks transitions) => Observers.RemoveHandler(handler, transitions);

        /// <summary>
        /// Aborts all in-progress TAM requests. Ongoing requests will <see
        /// cref="TamRequestResolution.ByFirmware"/> and new requests fail on
        /// start.
        /// </summary>
        /// <param name="destination">The destination of the requests.</param>
        public void AbortTamRequests(ITamRequestDestination destination)
        {
            // Local trackers addressed to this destination are terminated first, with ByFirmware
            // and no successor, before the destination itself is told to abort.
            IterRequests((_, v) =>
            {
                if (v.Request.Identification.Destination == destination)
                {
                    v.Terminate(TamRequestResolution.ByFirmware, null);
                }
            });
            destination.AbortTamRequests(this);
        }

        /// <summary>
        /// Aborts all in-progress TAM requests of all connected targets. Ongoing requests will <see cref="TamRequestResolution.ByFirmware"/> and new requests fail on start.
        /// </summary>
        public void AbortAllTamRequests() => IterRequests((_, tracker) => tracker.Terminate(TamRequestResolution.ByFirmware, null));

        /// <summary>
        /// Receives every tracker created by RegisterOrTerminate and the device part of each
        /// transition.
        /// </summary>
        private SubStateObserver<DeviceState> _devRequests;

        /// <summary>
        /// Receives the state, request and error of each axis named in a transition.
        /// </summary>
        private SubStateObserver<AxisState> _axRequests;

        /// <summary>
        /// Isochronous tama part; its trackers are pruned on every transition and reset under the
        /// silent mask.
        /// </summary>
        private SubStateObserver<TamaState> _isoTamRequests;

        /// <summary>
        /// Asynchronous tama part; its trackers are reset when the DiaTama errors pass the
        /// SilentMask test.
        /// </summary>
        private SubStateObserver<TamaState> _asyTamRequests;
        #region ISubscriptionHandlerFactory<ObservationHandler>

        ObservationHandler ISubscriptionHandlerFactory<ObservationHandler>.CreateSubscriptionHandler(IClientSubscription<ObservationHandler> subscription)
        {
            // Requires a subscription whose first two subscribers are tasks; a null subscription
            // fails the assertion before any index is read.
            Assert.Argument(nameof(subscription), (subscription != null) && (subscription.Subscribers[0].Kind == SubscriberKind.Task) && (subscription.Subscribers[1].Kind == SubscriberKind.Task));

            // ProcessPackets reads both properties, so they are set before the handler is
            // returned.
            return new ObservationHandler()
            {
                Observer = this,
                Subscription = subscription,
            };
        }
        #endregion ISubscriptionHandlerFactory<ObservationHandler>
    }
}
