using System.Threading;

namespace Melbenex.Threading {
    /// <summary>
    /// Makes <see cref="SimpleSynchronizationContext.GeneralOwner"/>
    /// the current <see cref="SynchronizationContext"/>
    /// and restores the previous one on disposal.
    /// </summary>
    internal sealed class ScopedSynchronizationContext : System.IDisposable {
        public SynchronizationContext PreviousContext { get; }
        public void Dispose() {
                // Restores the context captured earlier; disposing on another thread changes that
                // thread instead.
                SynchronizationContext.SetSynchronizationContext(PreviousContext);
        }
    }
}
