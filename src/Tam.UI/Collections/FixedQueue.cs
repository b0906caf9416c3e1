using System.Collections;
using System.Collections.Generic;

namespace Melbenex.Collections {
    /// <summary>
    /// A circular buffer for a preset size collection.
    /// Whenever a new value is added to a full collection,
    /// other previous stored values are overwritten including
    /// the first overwritten value.
    /// In order to avoid firing event that
    /// tells that the value has writen the property OverwriteCount
    /// is used, since this queue is designed to be used with
    /// a BindingList which fires an ListChange event too
    /// often in this kind of collections
    /// </summary>
    /// <typeparam name="T">The kind of item that you want to store</typeparam>
    internal sealed class FixedQueue<T>: IReadOnlyCollection<T> {
        private readonly T[] _memory;
        private int _head;
        private int _tail;

        /// <summary>
        /// Creates a new instance of FixedQueue
        /// </summary>
        /// <param name="size">The size of the collection to create</param>
        public FixedQueue(int size) {
            // One slot more than the size, so head equal to tail always means empty. With size 3
            // the array has 4 slots and holds at most 3 items.
            _memory = new T[size + 1];
        }

        /// <summary>
        /// Return the number of values overwriten
        /// </summary>
        public long OverwriteCount { get; private set; }

        /// <summary>
        /// Stores a new item
        /// </summary>
        /// <param name="item">The item to store</param>
        public void Enqueue(T item) {
            _memory[_head] = item;
            if (++_head == _memory.Length) {
                _head = 0;
            }
            // When head reaches tail the buffer is full, so the oldest item is dropped by
            // advancing tail, and the drop is counted.
            if (_head == _tail) {
                if (++_tail == _memory.Length) {
                    _tail = 0;
                }
                OverwriteCount++;
            }
        }

        /// <summary>
        /// Gets the maximum number of items the collection can contain.
        /// </summary>
        public int Capacity => _memory.Length - 1;

        /// <summary>
        /// The number of element hold by the collection
        /// </summary>
        public int Count {
            get {
                int difference = _head - _tail;
                if (difference >= 0)
                    return difference;
                // Corrects for head wrapping past tail. With 4 slots, head 1 and tail 3 give -2 +
                // 4 = 2 items.
                return difference + _memory.Length;
            }
        }

        /// <summary>
        /// Old items stay in the array, but the indexes make them unreachable.
        /// </summary>
        public void Clear() {
            _head = 0;
            _tail = 0;
            OverwriteCount = 0;
        }

        /// <summary>
        /// Returns an enumerator that allow to iterate the collection
        /// </summary>
        /// <returns>An enumerator</returns>
        public IEnumerator<T> GetEnumerator() {
            for (int i = _tail; i != _head;) {
                yield return _memory[i];
                if (++i == _memory.Length) {
                    i = 0;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
