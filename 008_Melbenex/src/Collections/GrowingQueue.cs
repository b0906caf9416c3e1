/*
 * Exposes a producer-consumer collection over the shared _buffer: adds push items onto it, takes
 * and peeks read from it, and Skip, Clear and enumeration remove items from it.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Melbenex.Collections {
    /// <summary>
    /// A generically queue-like inter-thread data exchange which holds
    /// a dynamically growing amount of items.
    /// </summary>
    /// <typeparam name="T">The item type of the queue.</typeparam>
    partial class GrowingQueue<T> : IProducerConsumerCollection<T> {
        
        /// <inheritdoc />
        public virtual bool TryTake(out T item) {
            if (_buffer.TryTake(out item)) return true;
            // Resets item on failure so callers never read a leftover value.
            item = default(T);
            return false;
        }

        /// <inheritdoc />
        public virtual bool TryPeek(out T item) {
            if (_buffer.TryPeek(out item)) return true;
            item = default(T);
            return false;
        }

        /// <inheritdoc />
        public virtual bool TryAdd(T item) {
            _buffer.Push(item);
            // Always reports success, since Push gives no failure result.
            return true;
        }

        /// <inheritdoc />
        public virtual int Skip(int count) {
            for (var i = 0; i < count; i++) {
                if (!_buffer.TryTake(out _)) {
                    // Returns how many were removed, so asking 5 of 3 items returns 3; a count of
                    // zero or below removes nothing and is returned as is.
                    return i;
                }
            }
            return count;
        }

        /// <inheritdoc />
        public virtual void Clear() {
            while (_buffer.TryTake(out _));
        }

        /// <inheritdoc />
        public int Count => _buffer.Count;

        /// <inheritdoc />
        public IEnumerator<T> GetEnumerator() {
            // Enumerating drains the queue: each yielded item is removed.
            while (_buffer.TryTake(out var item)) {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

}
