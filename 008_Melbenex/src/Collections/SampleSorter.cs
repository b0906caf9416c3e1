using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Melbenex.Collections {
    /// <summary>
    /// A class that allows to shuffle out-of-order samples coming from the different interfering
    /// threads into the receiving thread sequence and streams out the re-sorted data.
    /// </summary>
    abstract partial class SampleSorter<TSample, TTime> : IDisposable where TTime : IComparable<TTime> {
        /// <summary>
        /// Releases all resources used by this <see cref="SampleSorter{TSample,TTime}"/> instance.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release also the managed resources; otherwise, <c>false</c>.</param>
        protected virtual void Dispose(bool disposing) {
            // Repeated Dispose calls are no-ops once the flag is set.
            if (_disposed) return;

            // The lock object is managed, so it is released only on the explicit dispose path and
            // not from a finalizer.
            if (disposing) {
                _finitializationLock.Dispose();
            }
            _disposed = true;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="SampleSorter{TSample,TTime}"/> instance.
        /// </summary>
        public void Dispose() {
            // There is nothing left for a finalizer to release, so finalization is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the relative sample time of an item.
        /// </summary>
        /// <param name="sample">The sample whose time is requested.</param>
        /// <returns>The time of the sample.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected abstract TTime GetTimeOfItem(TSample sample);

        /// <summary>
        /// Determines the next position in time that seems plausable to contain a sample given
        /// a specified sample.
        /// </summary>
        /// <param name="time">The time of the last sample.</param>
        /// <returns>The time corresponding to the next plausible sample.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected abstract TTime GetNext(TTime time);

        /// <summary>
        /// Determines the time of the furthest future the queue will handle
        /// beyond which flushing will be forced.
        /// </summary>
        /// <param name="time">The time of the last sample.</param>
        /// <returns>The time corresponding to the accepted future horizon.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected abstract TTime GetFurthest(TTime time);

        /// <summary>
        /// Delivers an ordered sample.
        /// </summary>
        /// <param name="sample">The sample which was assigned its sorted position.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected abstract void Deliver(TSample sample);

        /// <summary>
        /// Enqueues the specified sample.
        /// </summary>
        /// <param name="sample">The sample to be queued to the sorting datastructure.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool Enqueue(TSample sample) {
            // The sample is queued first, so whichever thread drains the queues below can deliver
            // it even if this call delivers nothing.
            WaitingQueue.TryAdd(sample);

            var sentSomething = false;

            // since all threads in interference race towards entering the 
            // queue-locked code region, we need to fetch the messages
            // since allowToComplete until the queue is empty
            // or we've reached a message that was implicitly
            // scheduled within the current time frame.
            TTime newAllowedToComplete;
            // Drains arrival heads until one is still too young to release, or until this thread
            // has published a completion bound.
            while (ArrivedQueue.TryTake(out var head)) {
                var desiredToComplete = GetNext(GetTimeOfItem(head));
                // Installs the candidate bound only if none has been set yet. The default value of
                // TTime stands for "no bound".
                var oldAllowedToComplete = CompareExchangeAllowedToComplete(desiredToComplete, default(TTime));
                if (oldAllowedToComplete.Equals(default(TTime))) {
                    newAllowedToComplete = desiredToComplete;
                }
                else if (GetTimeOfItem(head).CompareTo(oldAllowedToComplete) > 0) {
                    // Advancing is capped at the horizon, so a far-future sample cannot push the
                    // bound arbitrarily ahead and stall ordering.
                    var furthest = GetFurthest(oldAllowedToComplete);
                    if (GetTimeOfItem(head).CompareTo(furthest) < 0)
                        newAllowedToComplete = GetNext(GetTimeOfItem(head));
                    else
                        newAllowedToComplete = furthest;
                } else if (EqualityComparer<TTime>.Default.Equals(CompareExchangeAllowedToComplete(GetNext(GetTimeOfItem(head)), oldAllowedToComplete), oldAllowedToComplete)) {
                    newAllowedToComplete = GetNext(GetTimeOfItem(head));
                } else {
                    newAllowedToComplete = oldAllowedToComplete; // The loser uses the value the winner has optimized upon
                }

                // The head is earlier than the bound, so it is put back to keep arrival order, and
                // draining stops.
                if (GetTimeOfItem(head).CompareTo(newAllowedToComplete) < 0) { // Item is still needed to be in ArrivalTime order
                    ArrivedQueue.TryAdd(head);
                    break;
                }

                // Delivers waiting samples strictly earlier than the bound. The first one that is
                // not is re-queued, and the pass ends.
                while (WaitingQueue.TryTake(out var waitingSample)) {
                    var sampleTime = GetTimeOfItem(waitingSample);
                    if (sampleTime.CompareTo(newAllowedToComplete) < 0) {
                        Deliver(waitingSample);
                        sentSomething = true;
                    } else {
                        _ = WaitingQueue.TryAdd(waitingSample);
                        break;
                    }
                }

                // Leaves the loop once something was delivered or this thread won the bound
                // update. Otherwise it retries with the next head.
                if (sentSomething || EqualityComparer<TTime>.Default.Equals(CompareExchangeAllowedToComplete(newAllowedToComplete, oldAllowedToComplete), oldAllowedToComplete))
                    break;
            }

            return sentSomething;
        }

        /// <summary>
        /// Empties both queues and clears the bound under the same lock the compare-exchange uses,
        /// so no exchange interleaves with the reset.
        /// </summary>
        public void Reset() {
            lock (_finitializationLock) {
                TSample msg;
                while (ArrivedQueue.TryTake(out msg)) { }
                while (WaitingQueue.TryTake(out msg)) { }
                _allowedToComplete = default(TTime);
            }
        }

        /// <summary>
        /// Compare-and-swap under a lock, because TTime is generic and cannot use Interlocked. It
        /// returns the prior value, and the caller won only if that equals the comparand.
        /// </summary>
        TTime CompareExchangeAllowedToComplete(TTime value, TTime comparand) {
            lock (_finitializationLock) {
                var original = _allowedToComplete;
                if (EqualityComparer<TTime>.Default.Equals(original, comparand))
                    _allowedToComplete = value;
                return original;
            }
        }
    }
}
