using System;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Subscriptions {
    /// <summary>
    /// A subscribable that publishes the high-word of an existing subscribable.
    /// </summary>
    sealed class HighWordSubscribable : IDependentSubscribable {
        public ISubscribable Master { get; }

        public TamStation Station { get; }

        public uint Offset => Master.Offset;

        /// <summary>
        /// The size is half the master's size. An odd size is truncated, for example 3 gives 1.
        /// </summary>
        public uint Size => Master.Size / 2;

        /// <summary>
        /// Reading ValueType always throws.
        /// </summary>
        public Type ValueType => throw new NotSupportedException();
    }
}
