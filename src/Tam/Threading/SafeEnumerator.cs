/*
 * Wraps an enumerator so that a reference counter is incremented when the wrapper is built and
 * decremented when it is disposed; enumeration calls go straight to the inner enumerator.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;

namespace Melbenex.Threading {
	/// <summary>
	/// A wrapper around <see cref="IEnumerator"/> that prevents deallocation of the
	/// enumerator until the enumerator has been disposed.
	/// </summary>
	static class SafeEnumerator {
		public static IEnumerator<T> Create<T>(IEnumerator<T> enumerator, ReferenceCounter counter) =>
			new Enumerator<T>(enumerator, counter);

		private sealed class Enumerator<T> : IEnumerator<T> {
			private readonly IEnumerator<T> _enumerator;
			private readonly ReferenceCounter _counter;
			private int _disposed;

			public Enumerator(IEnumerator<T> enumerator, ReferenceCounter counter) {
				_enumerator = enumerator ?? throw new ArgumentNullException(nameof(enumerator));
				_counter = counter ?? throw new ArgumentNullException(nameof(counter));
				// The count rises only after both arguments are checked, so a constructor that
				// throws leaves it unchanged.
				counter.Increment();
			}

			public void Dispose() {
				// The compare-exchange lets only the first Dispose, even when calls race,
				// decrement the counter and dispose the inner enumerator.
				if (Interlocked.CompareExchange(ref _disposed, 1, 0) == 0) {
					_counter.Decrement();
					_enumerator?.Dispose();
				}
			}

			public T Current => _enumerator.Current;

			object IEnumerator.Current => _enumerator.Current;

			public bool MoveNext() => _enumerator.MoveNext();

			public void Reset() => _enumerator.Reset();
		}
	}
}
