namespace Melbenex.Threading {
    using System;
    using System.Threading;

    /// <summary>
    /// Replaces the thread's current context with a given one and
    /// restores the original on the disposal.
    /// </summary>
    public sealed class ScopedSynchronizationContext : IDisposable {

        /// <summary>
        /// Initializes a new instance of the <see cref="ScopedSynchronizationContext"/> class.
        /// </summary>
        /// <param name="replacementContext">The current context for the scope's duration.</param>
        public ScopedSynchronizationContext(SynchronizationContext replacementContext) {
            // Captured before the swap so Dispose can put it back, even when it was null.
            PreviousContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(replacementContext);
        }

        /// <summary>
        /// The context this object has replaced.
        /// </summary>
        public SynchronizationContext PreviousContext { get; private set; }

        /// <summary>
        /// Restores the context that was replaced.
        /// </summary>
        public void Dispose() {
            // Restores on whatever thread disposes, so disposal belongs on the thread that built
            // the scope.
            SynchronizationContext.SetSynchronizationContext(PreviousContext);
        }
    }
}
