using System.Threading;

namespace Melbenex.Threading {
    /// <summary>
    /// A reference counter.
    /// </summary>
    public class ReferenceCounter {
        long _count;

        /// <summary>
        /// <see langword="true"/> if count is currently positive;
        /// <see langword="false"/> if it is currently zero.
        /// </summary>
        public bool Positive => _count > 0;

        /// <summary>
        /// Increments the reference count.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if count was zero before this instance was called;
        /// <see langword="false"/> if not.
        /// </returns>
        public bool Increment() {
            // Returns true only for the transition from 0 to 1.
            return Interlocked.Increment(ref _count) == 1;
        }

        /// <summary>
        /// Decrements the reference count.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if count is zero after this instance was called;
        /// <see langword="false"/> if it is positive.
        /// </returns>
        /// <exception cref="TamException">Calls to <see cref="Decrement"/> outnumber calls to <see cref="Increment"/>.</exception>
        public bool Decrement() {
            var result = Interlocked.Decrement(ref _count);
            // The counter stays negative after this throw; call Reset to recover.
            if (result < 0)
                throw new TamException(Resources.ReferenceCountNegative);
            return result == 0;
        }

        /// <summary>
        /// Destroys all reference counts.
        /// </summary>
        public void Reset() {
            // A plain write, not interlocked, so it can race with concurrent increments.
            _count = 0;
        }
    }
}
