/*
 * Keeps the trackers for one kind of sub-state, keyed by request identification, and applies the
 * rule for each reported state to them.
 */
using System;
using System.Collections.Generic;

using Melbenex.Exceptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Requests
{
    partial class SubStateObserver<T> : Dictionary<TamRequestIdentification, RequestTracker>, ISubStateObserver
        where T : IComparable
    {
        public void OnTransition(object state, TamRequest request, TamRequestResolution error)
        {
            if (Count == 0)
            {
                // With no trackers, a null request, or an error within 200 ms of the last
                // TickCount stamp, is ignored; otherwise the rule may start an unsolicited
                // request.
                if ((error != TamRequestResolution.Success && Environment.TickCount - TickCount < 200) || request == null)
                {
                    return;
                }

                TickCount = Environment.TickCount;
                RuleEngine<T>.Instance.GetRule(state).Act(state, t => UnsolicitedRequest.OnNewTamRequest(request.Identification, request.Owner as DeviceStateObserver).SetExecuting());
                return;
            }

            RequestTracker tracker;
            if (request == null)
            {
                return;
            }

            // The key uses the session's current source value, so it matches a tracker only while
            // that session id and destination agree.
            var ticket = new TamRequestIdentification(request.Identification.Destination, request.Identification.Session.CurrentSource.Value, request.Identification.Session);
            if (!TryGetValue(ticket, out tracker))
            {
                // Has been observed before but is no longer observed. Ignore.
                return;
            }

            // Any error above Success terminates the tracker without applying a rule.
            if (error > TamRequestResolution.Success)
            {
                tracker.Terminate(error, null);
                return;
            }

            RuleEngine<T>.Instance.GetRule(state).Act(state, t => tracker.Execute());
        }

        public void Reset()
        {
            Clear();
            // Stamping the time makes errors within the next 200 ms ignored while the observer
            // stays empty.
            TickCount = Environment.TickCount;
        }
    }
}
