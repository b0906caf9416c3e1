/*
 * Drains packets from one client subscription and turns each into a StateTransition for a
 * DeviceStateObserver. The observer is told first through OnStateTransition. Then every callback
 * registered on it whose key shares a bit with the transition's flags is invoked with the
 * observer's device.
 */
using System;
using Melbenex.Tam.Subscriptions;
namespace Melbenex.Tam.Requests {
    class ObservationHandler : ISubscriptionHandler {
        readonly DeviceStateObserver _observer;
        readonly IClientSubscription _subscription;

        public ObservationHandler(DeviceStateObserver observer, IClientSubscription subscription) {
            if (observer == null)
                throw new ArgumentNullException("observer");
            // Required because the device is passed to every matching callback.
            if (observer.Device == null)
                throw new ArgumentException("Observer must have a parent device", "observer");

            _observer = observer;
            _subscription = subscription ?? throw new ArgumentNullException("subscription");
        }

        public DeviceStateObserver Observer {
            get { return _observer; }
        }

        public IClientSubscription Subscription {
            get { return _subscription; }
        }

        public void ProcessPackets() {
            // The count is read once, so a call dequeues at most this many packets. Packets queued
            // meanwhile wait for the next call, and a null dequeue still uses up one slot.
            var availableElementCount = _subscription.PacketSender.AvailableCount;
            for (var j = 0; j < availableElementCount; j++) {
                var packet = _subscription.PacketSender.DequeueSingle();
                if (packet != null) {
                    var stateTransition = new StateTransition(this, packet);

                    _observer.OnStateTransition(stateTransition);

                    // Callbacks run while ObserverLock is held. Example: Transitions 0b0110 and
                    // key 0b0010 share a bit, so that callback fires.
                    lock (_observer.ObserverLock) {
                        foreach (var pair in this._observer) {
                            if ((stateTransition.States.Transitions & pair.Key) != 0) {
                                pair.Value(this._observer.Device, stateTransition);
                            }
                        }
                    }
                }
            }
        }
    }
}
