using System;
using System.Collections;
using System.Collections.Generic;

namespace Melbenex.Collections {
    /// <summary>
    /// A collection of a preset maximum size.
    /// Whenever a new value is added to a full collection,
    /// other previous stored values are dropped.
    /// </summary>
    /// <typeparam name="T">
    /// The data type to store.
    /// </typeparam>
    internal sealed class LimitedQueue<T>: ILimitedQueue<T> {
        /// <summary>
        /// Keys are absolute sequence numbers. Item i is stored under DiscardCount + i, so
        /// dequeuing removes one key without shifting the others.
        /// </summary>
        private readonly IDictionary<int, T> _queue = new Dictionary<int, T>();

        public LimitedQueue(int capacity) {
            if (capacity < 1)
                throw new ArgumentOutOfRangeException(nameof(capacity));
            Capacity = capacity;
        }

        /// <summary>
        /// The number of items that have been discarded since the beginning of the operation.
        /// </summary>
        public int DiscardCount { get; private set; }

        /// <summary>
        /// Index 0 is always the oldest item. unchecked lets key numbers wrap after int.MaxValue
        /// discards without breaking lookups.
        /// </summary>
        public T this[int index] => _queue[unchecked(index + DiscardCount)];

        /// <summary>
        /// The maximum number of items this instance can hold.
        /// </summary>
        public int Capacity { get; }

        /// <summary>
        /// Adds an item to the object.
        /// </summary>
        /// <param name="item">
        /// The item to add.
        /// </param>
        /// <returns>
        /// 1 if an item was added.
        /// 0 if an item was removed and another added.
        /// </returns>
        /// <remarks>
        /// If this instance is at its <see cref="Capacity"/> when this method
        /// is called, the first element will be discarded before <i>item</i>
        /// is added.
        /// </remarks>
        public int Enqueue(T item) {
            var count = _queue.Count;
            var limitReached = count == Capacity;
            // The discard count is read before Dequeue raises it. The head is then gone, count is
            // still the old total, and the new key is count + old discard count, the next free
            // slot.
            var discardCount = DiscardCount;

            int result;
            if (limitReached) {
                result = 0;
                Dequeue();
            } else
                result = 1;

            _queue.Add(unchecked(count + discardCount), item);
            return result;
        }

        /// <summary>
        /// Removes and returns the item at the beginning of store.
        /// </summary>
        /// <returns>
        /// The item at the beginning of the queue.
        /// </returns>
        /// <remarks>
        /// The count of discarded elements <see cref="DiscardCount"/>
        /// is incremented when this method is called.
        /// </remarks>
        public T Dequeue() {
            T result;
            if (_queue.Count > 0) {
                result = _queue[DiscardCount];
                // A dequeue on an empty queue returns default(T) and does not change DiscardCount.
                _queue.Remove(DiscardCount);
                DiscardCount++;
            } else
                result = default(T);

            return result;
        }

        /// <summary>
        /// Subtracts the accumulated discard count since a previous point by the previous point.
        /// </summary>
        /// <param name="previousDiscardCount">
        /// The most recent discard count before this operation.
        /// </param>
        /// <returns>
        /// The number of discarded items since the previous time when work was done in this instance.
        /// </returns>
        public int SubtractDiscardCount(int previousDiscardCount)
            => unchecked(DiscardCount - previousDiscardCount);

        void ICollection<T>.Add(T item)
            => Enqueue(item);

        public void Clear() {
            _queue.Clear();
            DiscardCount = 0;
        }

        public bool Contains(T item)
            => _queue.Values.Contains(item);

        public void CopyTo(T[] array, int arrayIndex) {
            for (int i = 0; i < Count; i++)
                array[unchecked(arrayIndex + i)] = this[i];
        }

        public int Count => _queue.Count;

        public bool IsReadOnly => false;

        bool ICollection<T>.Remove(T item)
            => throw new NotSupportedException("Removing items is not supported.");

        public IEnumerator<T> GetEnumerator() {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
