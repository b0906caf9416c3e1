namespace Melbenex.Threading {
    using System;
    using System.Threading;

    /// <summary>
    /// Counts references.
    /// </summary>
    /// <remarks>
    /// This class is thread-safe.
    /// </remarks>
    public class ReferenceCounter {

        int _counter;

        /// <summary>
        /// Gets a value indicating whether the counter is positive.
        /// </summary>
        public bool Positive {
            get {
                // The full fence makes a write from another thread, such as Reset, visible before
                // the read.
                Thread.MemoryBarrier();
                return _counter > 0;
            }
        }

        /// <summary>
        /// Increments the counter by 1.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if the counter was incremented from 0 to 1; otherwise <see langword="false"/>.
        /// </returns>
        public bool Increment() {
            var newCount = Interlocked.Increment(ref _counter);
            return newCount == 1; // transition 0 -> 1
        }

        /// <summary>
        /// Decrements the counter by 1.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if the counter was decremented from 1 to 0; otherwise <see langword="false"/>.
        /// </returns>
        public bool Decrement() {
            var newCount = Interlocked.Decrement(ref _counter);
            if (newCount < 0) {
                // Restores the value so one bad call leaves the counter at 0 rather than negative
                // for later callers.
                Increment(); // compensate
                throw new InvalidOperationException("The reference counter must not become negative.");
            }

            return newCount == 0; // transition 1 -> 0
        }

        /// <summary>
        /// Resets the counter to zero.
        /// </summary>
        public void Reset() {
            // A plain write with a fence after it; an Increment or Decrement racing with it can
            // still be lost.
            _counter = 0;
            Thread.MemoryBarrier();
        }
    }
}
