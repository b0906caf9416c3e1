using System;
using System.Threading;

namespace Melbenex.Threading {

	/// <summary>
	/// Provides reference counting functionality.
	/// </summary>
	public class ReferenceCounter {

		/// <summary>
		/// Accessed through Interlocked for increments and decrements, and behind memory barriers
		/// for plain reads and writes.
		/// </summary>
		int _counter;

		/// <summary>
		/// Indicates if the current reference count is positive.
		/// </summary>
		// CAT_SPEC_105 Use MemoryBarrier instead of volatile
		public bool Positive {
			get {
				// The barrier keeps this read from returning a stale value cached before other
				// threads' Interlocked updates.
				System.Threading.Thread.MemoryBarrier();
				return _counter > 0;
			}
		}

		/// <summary>
		/// Increments the reference count by one.
		/// </summary>
		/// <returns>
		/// True, if the reference count has been incremented to one.
		/// False, else.
		/// </returns>
		public bool Increment() {
			return Interlocked.Increment(ref _counter) == 1;
		}

		/// <summary>
		/// Decrements the reference count by one.
		/// </summary>
		/// <returns>
		/// True, if the reference count has been decremented to zero.
		/// False, else.
		/// </returns>
		public bool Decrement() {
			var referenceCounter = Interlocked.Decrement(ref _counter);
			// An unbalanced decrement is undone before throwing, so the count stays at zero
			// instead of going negative.
			if (referenceCounter < 0) {
				Increment();
				throw new InvalidOperationException("The reference counter must not become negative.");
			}
			return referenceCounter == 0;
		}

		/// <summary>
		/// Resets the reference count to zero.
		/// </summary>
		public void Reset() {
			// A plain write with a barrier after it. It is not atomic with respect to a concurrent
			// Increment or Decrement.
			_counter = 0;
			System.Threading.Thread.MemoryBarrier();
		}
	}
}
