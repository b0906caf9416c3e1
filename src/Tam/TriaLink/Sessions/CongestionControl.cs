using System.Collections.Generic;


namespace Melbenex.TriaLink.Sessions {
    /// <summary>
    /// Queue containing all sessions sent out to any remote station.
    /// </summary>
    public sealed class CongestionControl {
        /// <summary>
        /// Sessions in the order they were started. The head is the oldest and is the one waited on
        /// when the limit is reached.
        /// </summary>
        private readonly Queue<ISession> _activeSessions;
        private readonly int _threshold;
        private readonly int _thresholdWhenNoConflicts;

        private ISessionClaimant _mostRecentClaimant;

        internal CongestionControl(int threshold, int thresholdWhenNoConflicts) {
            _threshold = threshold;
            _thresholdWhenNoConflicts = thresholdWhenNoConflicts;
            _activeSessions = new Queue<ISession>(threshold < thresholdWhenNoConflicts ? thresholdWhenNoConflicts : threshold);
        }

        internal void Activate(ISession sessionInCreation) {
            ISession leastRecentlyUsedSession;
            lock (_activeSessions) {
                int threashold;
                // The higher limit applies only to consecutive sessions from the same claimant
                // that does not expect conflicts.
                if (_thresholdWhenNoConflicts > 0 && _mostRecentClaimant != null && ReferenceEquals(sessionInCreation.Claimant, _mostRecentClaimant) && !_mostRecentClaimant.ExpectConflicts) {
                    threashold = _thresholdWhenNoConflicts;
                }
                else {
                    threashold = _threshold;
                }
                _mostRecentClaimant = sessionInCreation.Claimant;
                if (_activeSessions.Count < threashold) {
                    _activeSessions.Enqueue(sessionInCreation);
                    return;
                }
                leastRecentlyUsedSession = _activeSessions.Peek();
            }
            // The wait happens outside the lock so other threads can finish sessions. The new
            // session is queued even when the head has not been removed yet, so the count can
            // briefly go over the limit.
            if (leastRecentlyUsedSession.WaitResponse()) {
                lock (_activeSessions) {
                    _activeSessions.Enqueue(sessionInCreation);
                }
            }
            else {
                lock (_activeSessions) {
                    // If all is right, Deactivate dequeues leastRecentlyUsedSession.
                    Deactivate(leastRecentlyUsedSession);
                    _activeSessions.Enqueue(sessionInCreation);
                }
            }
        }

        // This method is thought to get called after a session completed or timed out due to either a
        // response received or the session purged by calling Deactivate.
        internal void Deactivate(ISession session) {
            // Session may be deactivated from another thread than the one it was activated from.
            lock (_activeSessions) {
                ISession activeSession;
                // Rotates the queue until the given session is taken off. If the session is not in
                // the queue, only the head is dequeued and dropped.
                while (_activeSessions.Count > 0 && (!ReferenceEquals(activeSession = _activeSessions.Dequeue(), session) && _activeSessions.Contains(session))) {
                    // Not right session to remove. Put back to use LIFO for later deactivation.
                    _activeSessions.Enqueue(activeSession);
                }
            }
        }
    }
}
