/*
 * Drains a device's observation subscription and turns each packet set into a StateTransition for
 * the DeviceStateObserver. Each loop pass copies device states from the first packet and axis
 * states from the second, checks every axis's status change against s_axisStateChangesAllowed,
 * logs the subscription result and forwards the transition to Observer.OnStateTransition. Once the
 * queue is empty, a final status other than Success or Lost aborts all requests of the observer.
 */
using System.Collections.Generic;
using Melbenex.Exceptions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Requests
{
    partial class ObservationHandler : ISubscriptionHandler
    {
        public DeviceStateObserver Observer { get; internal set; }

        public IClientSubscription Subscription { get; internal set; }

        public void ProcessPackets()
        {
            // Loops until the subscription queue is empty; each pass forwards one transition.
            while (Subscription.PacketCount > 0)
            {
                var transition = new StateTransition();

                #region Extract state information from all packets; the states of the axes and the device.
                // packets.Length is still checked against 3 below, so the set is not assumed to
                // hold exactly two packets.
                using (var packets = Subscription.GetPackets(2, 0))
                {
                    // States and Errors are copied into locals because properties cannot be passed
                    // by ref, then assigned back after both packets have filled them.
                    var states = transition.States;
                    var errors = transition.Errors;
                    packets[0].CopyStatesFromDevice(ref states, ref errors);
                    packets[1].CopyStatesFromAxes(ref states, ref errors);
                    transition.States = states;
                    transition.Errors = errors;

                    for (var i = 0; i < TamDevice.AxisCount; i++)
                    {
                        // TryParse skips indices that do not form a TamAxis.
                        if (TamAxis.TryParse(i, out var axis))
                        {
                            // Combines state and error into one status, once for the new values
                            // and once for _lastStates and _lastErrors of this axis.
                            var axisStatus = GlobalAxisRegister.GetAxisStateOrError(
                                transition.States.Axes[axis],
                                transition.Errors.GlobalAxis.GetAxis(axis));
                            var axisStatusOld = GlobalAxisRegister.GetAxisStateOrError(
                                _lastStates.Axes[axis],
                                _lastErrors.GlobalAxis.GetAxis(axis));
                            Debug.Here(this);


                            Debug.Here($"Trigger counter = {packets[0].TriggerCounter}");


                            // Axis 9 is checked here only once the first packet's trigger counter
                            // exceeds 1; otherwise its changes fall to the else branch.
                            if ((axis != 9 || packets[0].TriggerCounter > 1) && axisStatus != axisStatusOld)
                            {
                                Debug.Here($"*** Axis changed {axis}: " +
                                    $"{axisStatusOld} ==> {axisStatus}, " +
                                    $"{s_axisStateChangesAllowed[axisStatusOld]} ==> " +
                                    $"{s_axisStateChangesAllowed[axisStatus]}");
                                // A change not allowed from the old status ends the axis checks
                                // when the set holds fewer than three packets, or when the change
                                // is allowed from _lastAxisStatus; break leaves only the axis
                                // loop, so the transition is still logged and forwarded.
                                if (!s_axisStateChangesAllowed[axisStatusOld]
                                    .Contains(axisStatus) && (packets.Length < 3 ||
                                    s_axisStateChangesAllowed[_lastAxisStatus[axis]]
                                    .Contains(axisStatus)))
                                {
                                    break;
                                }
                            }
                            else if (axis == 9 && axisStatus != axisStatusOld)
                            {
                                // With a third packet whose trigger counter exceeds 1, a change
                                // disallowed from the old status but allowed from _lastAxisStatus
                                // also ends the axis loop.
                                Debug.Here($"*** Axis 9 changed: " + axisStatusOld +
                                " ==> " + axisStatus);
                                // packets[2] exists only when three packets were returned; with
                                // two packets this check is skipped.
                                if (packets.Length > 2 && (packets[2].TriggerCounter > 1) &&
                                    !s_axisStateChangesAllowed[axisStatusOld].Contains(axisStatus) &&
                                    (s_axisStateChangesAllowed[_lastAxisStatus[axis]].Contains(axisStatus)))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }


                #endregion  Extract state information from all packets; the states of the axes and the device.

                // The last result only decides what is logged; the transition is forwarded in
                // every handled case.
                switch (Subscription.LastResult.Status)
                {
                    // Transitions whose merged states are all zero are not traced.
                    case SubscriptionStatus.Success:
                        // Do not log "empty" states to the console until Axis
                        // counting is fixed.
                        if (transition.States != new MergedStates(0, 0, 0, 0, 0, 0, tria4StateIso: 0, tria4StateAsy: 0))
                        {
                            Trace.State($"{Subscription}: {transition.States} {transition.Errors}");
                        }

                        // Packets still queued after this set are reported as a queue overflow;
                        // the while loop then goes on to process them.
                        if (Subscription.PacketCount != 0)
                        {
                            DiagnosticService.WriteLine(ClientId, $"{Subscription}: TAM Subscription Queue Overflow");
                        }
                        break;

                    // Lost, Timeout and Error only log the last result here.
                    case SubscriptionStatus.Lost:
                        DiagnosticService.WriteLine(ClientId, $"{Subscription}: {Subscription.LastResult}");
                        break;

                    case SubscriptionStatus.Timeout:
                        DiagnosticService.WriteLine(ClientId, $"{Subscription}: {Subscription.LastResult}");
                        break;

                    case SubscriptionStatus.Error:
                        DiagnosticService.WriteLine(ClientId, $"{Subscription}: {Subscription.LastResult}");
                        break;

                    default:
                        // Any other status value throws.
                        throw Assert.CodeUnreachable();
                }

                Observer.OnStateTransition(transition);
            }

            {
                // TAM112-890: As long as we a infinite re-subscription loop when we get a send error.
                if (Subscription.LastResult.Status != SubscriptionStatus.Success && Subscription.LastResult.Status != SubscriptionStatus.Lost)
                {
                    // Runs once after the queue is drained: a final Timeout or Error terminates
                    // every tracked request with ByFirmware.
                    Observer.AbortAllTamRequests();
                }
            }
        }
    }
}
