/*
 * Swaps the current thread's synchronization context for a replacement until Dispose restores the
 * earlier one, so dispose on the same thread and in reverse order of nesting.
 */
using System;
using System.Threading;
using CodeContract = System.Diagnostics.Contracts.Contract;

namespace Melbenex.Threading {
    sealed class ScopedSynchronizationContext : IDisposable {
        public ScopedSynchronizationContext(SynchronizationContext replacementContext) {
            PreviousContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(replacementContext);
        }

        public SynchronizationContext PreviousContext { get; private set; }

        public void Dispose() => SynchronizationContext.SetSynchronizationContext(PreviousContext);
    }
}
