using System.Collections;
using System.Collections.Generic;

namespace Melbenex.Collections
{
    /// <summary>
    /// A simple, lock-free circular queue.
    /// </summary>
    /// <typeparam name="T">Type of the container.</typeparam>
    internal class CircularQueue<T> : IProducerConsumerCollection<T>
    {
        private readonly T[] _memory;
        private volatile int _head;
        private volatile int _tail;

        /// <summary>
        /// Creates a queue of given size.
        /// </summary>
        /// <param name="size">Queue size.</param>
        public CircularQueue(int size)
        {
            // One slot stays empty so head equal to tail always means empty; a queue of size 3
            // uses 4 slots.
            _memory = new T[size + 1]; // one is wasted
        }

        /// <summary>
        /// Tries to enqueue an item.
        /// </summary>
        /// <param name="item">Item to be enqueued.</param>
        /// <returns>true, iff the operation succeeded.</returns>
        public virtual bool TryAdd(T item)
        {
            int newHead = _head + 1;
            if (newHead == _memory.Length) newHead = 0;
            // Head may not reach tail, so with size 3 a fourth add returns false instead of
            // overwriting.
            if (newHead != _tail) // no overflow
            {
                // The slot is written before head moves, so a consumer on another thread never
                // sees head past unwritten data.
                _memory[_head] = item;
                _head = newHead; 
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries to dequeue an item.
        /// </summary>
        /// <param name="item">If successful, contains the item that has been dequeued.</param>
        /// <returns>true, iff the operation succeeded.</returns>
        public virtual bool TryTake(out T item)
        {
            bool ret = TryPeek(out item);
            if (ret)
            {
                // Clears the slot so the queue holds no reference to a taken item.
                _memory[_tail] = default;
                int newTail = _tail + 1;
                if (newTail == _memory.Length) newTail = 0;
                _tail = newTail;
            }            
            return ret;
        }

        /// <summary>
        /// Tries to see the next item.
        /// </summary>
        /// <param name="item">If successful, contains the item that has been dequeued.</param>
        /// <returns>true, iff the operation succeeded.</returns>
        public virtual bool TryPeek(out T item)
        {
            if (_tail == _head)
            {
                item = default;
                return false;
            }
            item = _memory[_tail];
            return true;
        }

        /// <summary>
        /// Removes a couple of items. This operation is not thread safe.
        /// </summary>
        /// <param name="count">Number of items to remove.</param>
        /// <returns>The number of items that could be removed.</returns>
        public virtual int Skip(int count)
        {
            int tail = _tail;
            int i = 0;
            // Stops at the head, so asking for more than Count removes only what is there and
            // returns that number.
            while (i < count && tail != _head)
            {
                _memory[tail++] = default;
                if (tail == _memory.Length) tail = 0;
                i++;
            }
            _tail = tail;
            return i;
        }

        /// <summary>
        /// Removes all items. This operation is not thread safe.
        /// </summary>
        public void Clear() => Skip(Count);

        /// <summary>
        /// Counts the number of items in queue. This operation is not thread safe.
        /// </summary>
        public int Count
        {
            get
            {
                int newCount = _head - _tail;
                // Wraps a negative difference: with 4 slots, head 1 and tail 3 give 1 - 3 + 4 = 2
                // items.
                if (newCount < 0) newCount += _memory.Length;
                return newCount;
            }
        }

        /// <summary>
        /// Iterates through the buffer. This operation is not thread safe.
        /// </summary>
        /// <returns>An iterator over the queue items.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            int iterator = _tail;
            while (iterator != _head)
            {
                yield return _memory[iterator];
                if (++iterator == _memory.Length) iterator = 0;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
