using System.Collections.Generic;

namespace Melbenex.Collections {
    /// <summary>
    /// A queue of a preset maximum size that drops its oldest items when full.
    /// </summary>
    /// <typeparam name="T">
    /// The data type to store.
    /// </typeparam>
    internal interface ILimitedQueue<T>: ICollection<T> {
        /// <summary>
        /// The number of items that have been discarded since the beginning of the operation.
        /// </summary>
        int DiscardCount { get; }

        /// <summary>
        /// Gets the item at <paramref name="index"/>; index 0 is the oldest item.
        /// </summary>
        T this[int index] { get; }

        /// <summary>
        /// The maximum number of items this instance can hold.
        /// </summary>
        int Capacity { get; }

        /// <summary>
        /// Adds an item, discarding the oldest one when the queue is full.
        /// </summary>
        /// <returns>The change of <see cref="ICollection{T}.Count"/>.</returns>
        int Enqueue(T item);

        /// <summary>
        /// Removes and returns the oldest item.
        /// </summary>
        T Dequeue();

        /// <summary>
        /// Gives the number of items discarded since <paramref name="previousDiscardCount"/> was read.
        /// </summary>
        int SubtractDiscardCount(int previousDiscardCount);
    }
}
