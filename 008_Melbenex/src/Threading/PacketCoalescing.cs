/*
 * Decouples producers from one consumer. Any thread may enqueue a packet, and the caller that
 * raises the pending count from zero becomes the only dispatcher, while the others return at once.
 * The dispatcher runs _body on each packet in FIFO order. Before the first packet it holds off for
 * up to _minDelay while packets keep arriving. After each packet that empties the queue it waits
 * up to MinTransmissionInterval for more before giving up the role.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Units;

namespace Melbenex.Threading {
    /// <summary>
    /// Coalesces packets stemming from one thread
    /// -- dropping packets that arrive in short succession --
    /// and sending the most resent ones to consumer
    /// -- that works asynchrounously --
    /// with respect to the producers.
    /// </summary>
    /// <typeparam name="T">Type of packet.</typeparam>
    /// <remarks>
    /// <para>
    /// This class exists to break synchronous call chains.
    /// </para>
    /// </remarks>
    internal sealed partial class PacketCoalescing<T> : IDisposable {
        readonly ConcurrentQueue<T> _queue = new ConcurrentQueue<T>();
        readonly TimeSpan _minDelay;
        readonly Action<T> _body;
        /// <summary>
        /// Counts packets enqueued but not yet dispatched. The increment comes after the packet is
        /// queued, so a positive count always has a packet behind it.
        /// </summary>
        int _dequeueing;

        /// <summary>Enqueues a packet.</summary>
        /// <param name="packet">Packet.</param>
        public async void Enqueue(T packet) {
            // Fire-and-forget; await EnqueueCore instead to observe completion or a failure in
            // _body.
            await EnqueueCore(packet).ConfigureAwait(false);
        }

        public void Dispose() {
            Trace.TraceInformation("dispose");
        }

        internal async Task EnqueueCore(T packet) {
            var watch = Stopwatch.StartNew();
            _queue.Enqueue(packet);
            var packetsBefore = _queue.Count;
            // Example: three quick calls see 1, 2 and 3. Only the first dispatches, and the other
            // two return at once.
            if (Interlocked.Increment(ref _dequeueing) == 1) {
                var delayRemainder = _minDelay - watch.Elapsed;
                while (delayRemainder > TimeSpan.Zero) {
                    await Task.Delay(delayRemainder).ConfigureAwait(false);
                    var packetsAfter = _queue.Count;
                    if (packetsBefore == packetsAfter) break;
                    packetsBefore = packetsAfter;
                    delayRemainder = _minDelay - watch.Elapsed;
                }
                // After a batch, the dispatched count is subtracted from _dequeueing. A result
                // above zero means packets arrived after the inner loop stopped, so this same
                // caller dispatches them instead of leaving them queued.
                int dispatched;
                do {
                    dispatched = 0;
                    do {
                        T nextPacket;
                        if (_queue.TryDequeue(out nextPacket)) {
                            packetsBefore = _queue.Count;
                            dispatched++;
                            _body(nextPacket);

                            watch.Restart();
                            while (packetsBefore == 0) {
                                var remainingTime = MinTransmissionInterval - watch.Elapsed;
                                if (remainingTime <= TimeSpan.Zero) break;
                                await Task.Delay(remainingTime).ConfigureAwait(false);
                                var packetsAfter = _queue.Count;
                                if (packetsBefore == packetsAfter) break;
                                packetsBefore = packetsAfter;
                            }
                        } else
                            throw new InvalidOperationException(Resources.PacketCoalescingInternalError);
                    }
                    while (packetsBefore > 0);
                } while (Interlocked.Add(ref _dequeueing, -dispatched) > 0);
            }
        }
    }
}
