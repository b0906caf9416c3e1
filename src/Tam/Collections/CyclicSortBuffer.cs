using System;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Collections
{
    /// <summary>
    /// This class stores items placed at a specified index in order to
    /// retrieve them in-order upon call-back. As a release strategy, this class
    /// progressively releases every item that follows the last one already released.
    /// </summary>
    /// <typeparam name="T">Type of the buffer.</typeparam>
    internal sealed class CyclicSortBuffer<T>
        where T:class
    {
        private T[] _buf;
        private int _head;

        /// <summary>
        /// Creates a CyclicSortBuffer of a given size.
        /// </summary>
        /// <param name="size">Buffer size.</param>
        public CyclicSortBuffer(int size)
        {
            // A zero size would leave no slot for the head, so it is rejected.
            if (size <= 0) throw new ArgumentOutOfRangeException(nameof(size));
            _buf = new T[size];
        }

        /// <summary>
        /// Place an item in the buffer. This applies only on the first element.
        /// </summary>
        /// <param name="i">Offset from the first element.</param>
        public T this[int i]
        {
            set
            {
                // Offsets reach at most size minus one ahead of the head; anything further would
                // wrap onto unreleased slots.
                if (i >= _buf.Length) throw new ArgumentException("Buffer overflow.", nameof(i));
                int index = _head + i;
                if (index >= _buf.Length)
                    index -= _buf.Length;
                // Null is rejected because an empty slot is what marks a missing item.
                _buf[index] = value ?? throw new ArgumentNullException(nameof(i));
            }
        }

        /// <summary>
        /// Retrieve the next item in the buffer if <see cref="HasMore"/> is true.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA2204", MessageId = "HasMore", Justification = "Property name")]
        public T Dequeue()
        {
            T item = _buf[_head];
            // A null head slot means the next item in order has not arrived yet.
            if (item == null) throw new InvalidOperationException($"{nameof(HasMore)} must be true when calling {nameof(Dequeue)}.");
            // Clearing the slot makes it empty again for the item that will wrap round into it.
            _buf[_head] = null;
            if (++_head >= _buf.Length)
                _head = 0;
            return item;
        }

        /// <summary>
        /// Checks whether the buffer has prepared items.
        /// </summary>
        public bool HasMore => _buf[_head] != null;

        /// <summary>
        /// Gets the buffer size: how many items can be placed ahead of the next one to release.
        /// </summary>
        public int Count => _buf.Length;
    }
}
