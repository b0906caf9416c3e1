using System.Collections.Generic;

namespace Melbenex.Collections {
    /// <summary>
    /// Generically queue-like inter-thread data exchange.
    /// </summary>
    interface IProducerConsumerCollection<T> : IEnumerable<T> {
        /// <summary>
        /// Number of items in the collection.
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Add one item to the collection.
        /// </summary>
        /// <param name="item">Content-provider of the data.</param>
        /// <returns>Indication whether item could be added.</returns>
        bool TryAdd(T item);
        /// <summary>
        /// Grab one item from the collection.
        /// </summary>
        /// <param name="item">Content-consumer of the data.</param>
        /// <returns>Indication whether the item could be provided.</returns>
        bool TryTake(out T item);
        /// <summary>
        /// See an item without grabbing it from the collection.
        /// </summary>
        /// <param name="item">Content-consumer of the data.</param>
        /// <returns>Indication whether the item could be provided.</returns>
        bool TryPeek(out T item);
        /// <summary>
        /// Removes a number of items from the collection.
        /// </summary>
        /// <param name="count">How many items are to be removed; 
        /// less if there are fewer to be removed.</param>
        /// <returns>How many items have been removed.</returns>
        int Skip(int count);

        /// <summary>
        /// Removes all items from the collection.
        /// </summary>
        void Clear();
    }
}
