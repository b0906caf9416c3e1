using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Melbenex.Collections {

    /// <summary>
    /// A reservoir of reusable items, e.g. receive buffers: <see cref="Pick"/> takes a stashed item
    /// or, when none is left, creates a new one; <see cref="Stash"/> gives an item back for reuse.
    /// Thread safe.
    /// </summary>
    sealed partial class Reservoir<T> {
        private readonly Pool _pickerBuffer;
        private int _pickCount;
        private int _stashCount;

        /// <summary>
        /// Creates an empty reservoir that creates new items with <paramref name="factory"/>.
        /// </summary>
        public Reservoir(Func<T> factory) {
            _pickerBuffer = new Pool(factory ?? throw new ArgumentNullException(nameof(factory)));
        }

        /// <summary>
        /// Gets how many items were picked so far.
        /// </summary>
        internal int PickCount => Volatile.Read(ref _pickCount);

        /// <summary>
        /// Gets how many items were stashed so far.
        /// </summary>
        internal int StashCount => Volatile.Read(ref _stashCount);

        private int GetPickCount() => Interlocked.Increment(ref _pickCount);

        private int GetStashCount() => Interlocked.Increment(ref _stashCount);

        /// <summary>
        /// Counts the operation and returns the pool it works on.
        /// </summary>
        private Pool GetPoolFor(Func<int> count) {
            count();
            return _pickerBuffer;
        }

        private sealed class Pool {
            private readonly ConcurrentBag<T> _items = new ConcurrentBag<T>();
            private readonly Func<T> _factory;

            internal Pool(Func<T> factory) {
                _factory = factory;
            }

            internal bool TryPick(out T item) {
                if (!_items.TryTake(out item))
                    item = _factory();
                return true;
            }

            internal bool TryStash(T item) {
                _items.Add(item);
                return true;
            }

            internal void Clear() {
                while (_items.TryTake(out _)) {
                }
            }
        }
    }
}
