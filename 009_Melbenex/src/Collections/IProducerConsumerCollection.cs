using System.Collections;
using System.Collections.Generic;

namespace Melbenex.Collections
{
    /// <summary>
    /// A producer-consumer collection needs one producer and one consumer
    /// running in parallel without interference.
    /// </summary>
    /// <typeparam name="T">The type of the stored items.</typeparam>
    internal interface IProducerConsumerCollection<T> : IEnumerable<T>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Counting reads both ends, so the result may already be out of date when one side is
        /// active.
        /// </summary>
        int Count { get; }
        bool TryAdd(T item);
        bool TryTake(out T item);
        bool TryPeek(out T item);
        int Skip(int count);
        void Clear();
    }
}
