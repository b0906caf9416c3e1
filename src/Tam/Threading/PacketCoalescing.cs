using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melbenex.Threading {

    /// <summary>
    /// Bundles up to a configurable number of packets to be transmitted in a single transaction.
    /// </summary>
    /// <remarks>
    /// <para>This use case is memory intensive by nature. Therefore the packet cache is reused
    /// instead of being reallocated for every transaction.</para>
    /// </remarks>
    internal sealed class PacketCoalescing<T> : IDisposable {
        private readonly TimeSpan _expiration;
        private readonly T[] _cache;
        private readonly Action<T[], int> _transmitter;
        private int _fillCount;
        private int _generation;
        private readonly object _syncLock = new object();
        private CancellationTokenSource _cts = new CancellationTokenSource();

        public PacketCoalescing(TimeSpan expiration, int cacheSize, Action<T[], int> transmitter) {
            if (expiration <= TimeSpan.Zero) throw new ArgumentOutOfRangeException(nameof(expiration));
            if (cacheSize <= 0) throw new ArgumentOutOfRangeException(nameof(cacheSize));
            _expiration = expiration;
            _cache = new T[cacheSize];
            _transmitter = transmitter ?? throw new ArgumentNullException(nameof(transmitter));
        }

        public void Dispose() {
            lock (_syncLock) {
                _cts.Dispose();
                _cts = null;
            }
        }

        /// <summary>
        /// Sends the cached packets and clears the cache. Must be called within the lock.
        /// </summary>
        private void Flush() {
            if (_cts != null) {
                // Cancelling ends the first packet's delay, so that call returns without a second
                // flush.
                _cts.Cancel();
                _cts.Dispose();
                _cts = new CancellationTokenSource();
                // Only the first _fillCount entries are valid, and the buffer is cleared and
                // reused once this call returns.
                _transmitter(_cache, _fillCount);
                // Clearing the sent slots drops references to packets already handed over.
                for (var i = 0; i < _fillCount; i++) {
                    _cache[i] = default(T);
                }
                _fillCount = 0;
                // Bumping the generation invalidates any delay still running for the batch just
                // sent.
                _generation++;
            }
        }

        internal async Task EnqueueCore(T packet) {
            int generation;
            lock (_syncLock) {
                _cache[_fillCount++] = packet;
                // With cacheSize 3, the third packet flushes here at once.
                if (_fillCount == _cache.Length) {
                    Flush();
                    return;
                }

                // only the first packet of a transaction waits for the expiration
                if (_fillCount != 1) return;
                generation = _generation;
            }

            try {
                await Task.Delay(_expiration, _cts.Token).ConfigureAwait(false);
            } catch (TaskCanceledException) {
                return;
            }

            lock (_syncLock) {
                // The generation check stops a delay that outlived its batch from flushing a newer
                // batch early, for example when the cancel came after the delay had already
                // finished.
                if (generation == _generation) Flush();
            }
        }

        public async void Enqueue(T packet) {
            await EnqueueCore(packet).ConfigureAwait(false);
        }
    }
}
