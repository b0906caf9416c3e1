using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melbenex.Collections {
    /// <summary>
    /// A collection of a preset maximum size.
    /// Whenever a new value is added to a full collection,
    /// other previous stored values are dropped.
    /// </summary>
    /// <typeparam name="T">
    /// The data type to store.
    /// </typeparam>
    internal abstract class FilteredLimitedQueue<T>: ILimitedQueue<T> {
        private readonly ILimitedQueue<T> _list;
        private ILimitedQueue<T> _filteredList;
        private bool _filterEnabled;

        protected abstract bool Filter(T item);

        protected FilteredLimitedQueue(int capacity) {
            _list = new LimitedQueue<T>(capacity);
        }

        private ILimitedQueue<T> Store => _filterEnabled
            ? _filteredList
            : _list;

        protected bool FilterEnabled {
            get { return _filterEnabled; }
            set {
                var changed = _filterEnabled != value;
                _filterEnabled = value;

                if (changed) {
                    if (value) {
                        // The filtered copy has the same capacity, so it can always hold every
                        // filtered item of the full queue.
                        _filteredList = new LimitedQueue<T>(_list.Capacity);
                        foreach (var item in _list.Where(Filter))
                            _filteredList.Add(item);
                    } else
                        _filteredList = null;
                }
            }
        }

        /// <summary>
        /// The number of items that have been discarded since the beginning of the operation.
        /// </summary>
        public int DiscardCount => Store.DiscardCount;

        public T this[int index] => Store[index];

        /// <summary>
        /// The maximum number of items this instance can hold.
        /// </summary>
        public int Capacity => _list.Capacity;


        /// <summary>
        /// Removes and returns the item at the beginning of store.
        /// </summary>
        /// <returns>
        /// The item at the beginning of the store.
        /// </returns>
        /// <remarks>
        /// The count of discarded elements <see cref="DiscardCount"/>
        /// is incremented when this method is called.
        /// </remarks>
        public T Dequeue() {
            var item = _list.Dequeue();
            // The filtered queue mirrors only the items that pass the filter. It is dequeued only
            // when the removed item passed, so both queues keep the same head.
            if (_filterEnabled && !Equals(item, null) && Filter(item))
                _filteredList.Dequeue();

            return item;
        }

        /// <summary>
        /// Adds an item to the object.
        /// </summary>
        /// <param name="item">
        /// The item to add.
        /// </param>
        /// <returns>
        ///  1 if the count was increased by one.
        ///  0 if the count did not change.
        /// -1 if the count was decreased by one.
        /// </returns>
        /// <remarks>
        /// If this instance is at its <see cref="Capacity"/> when this method
        /// is called, the first element will be discarded before <i>item</i>
        /// is added.
        /// </remarks>
        public int Enqueue(T item) {
            // The first item is captured before enqueueing, because a full queue drops it inside
            // Enqueue. The filtered queue must drop it too if it had passed the filter.
            var first = _list.FirstOrDefault();
            var plainResult = _list.Enqueue(item);
            int total;

            if (_filterEnabled) {
                // The plain result is 0 only when the full queue discarded its head, and only then
                // may the filtered queue need to discard too.
                if (plainResult == 0 && Filter(first)) {
                    _filteredList.Dequeue();
                    total = -1;
                } else
                    total = 0;

                if (Filter(item)) {
                    _filteredList.Add(item);
                    total++;
                }
            } else
                total = plainResult;

            return total;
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
            => Store.SubtractDiscardCount(previousDiscardCount);

        void ICollection<T>.Add(T item)
            => Enqueue(item);

        public void Clear() {
            _list.Clear();
            if (_filterEnabled)
                _filteredList.Clear();
        }

        public bool Contains(T item)
            => Store.Contains(item);

        public void CopyTo(T[] array, int arrayIndex)
            => Store.CopyTo(array, arrayIndex);


        public int Count => Store.Count;

        public bool IsReadOnly => false;

        bool ICollection<T>.Remove(T item)
            => Store.Remove(item) && (!_filterEnabled || _list.Remove(item));

        public IEnumerator<T> GetEnumerator()
            => Store.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();
    }
}
