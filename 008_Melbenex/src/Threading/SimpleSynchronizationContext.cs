using System;
using System.Threading;

namespace Melbenex.Threading {
    /// <summary>
    /// A simple implementation of <see cref="SynchronizationContext"/> that
    /// makes sure that a callback submitted to it will be serialized
    /// in a dedicated thread until the callback returns.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <see cref="SynchronizationContext"/> is an abstract class that provides
    /// a thread synchronization service via the so-called "pumps", in
    /// particular <see cref="Send"/> and <see cref="Post"/>.
    /// </para>
    /// <para>
    /// This implementation is intended to make sure that callbacks, mostly
    /// of an asynchronous operation, submitted to it will be serialized
    /// in a dedicated thread the context object has been bound to, i.e.
    /// no two threads will ever run the callbacks in the same context
    /// object.
    /// </para>
    /// <para>
    /// This behavior deviates from the official specification, though.
    /// Usually the threads' upholding a <see cref="SynchronizationContext"/>
    /// come out of a <see cref="ThreadPool"/>. When a thread is needed,
    /// eventually it will be picked up from there and the callback
    /// will run.
    /// If a second callback is queued later on, it might be started while
    /// the first callback is still running, effectively rendering the
    /// context incapable of fulfilling its objective, that is, making sure
    /// no two threads would run in the same context at the same time.
    /// </para>
    /// <para>
    /// This implementation is for example used for command processing in
    /// <see cref="T:Melbenex.Tam.BackgroundOperation"/> instances and
    /// in <see cref="T:Melbenex.Tam.DataAggregator"/>.
    /// </para>
    /// </remarks>
    public sealed partial class SimpleSynchronizationContext : SynchronizationContext, IDisposable {
        // associated thread
        readonly object _lock = new object();
        readonly Lazy<Thread> _lazyThread;
        volatile bool _isDisposed;

        /// <inheritdoc/>
        public void Dispose() {
            lock (_lock) {
                // Disposal resets the operation count; operations still pending then complete
                // without counting down.
                OperationCount = 0;
                _isDisposed = true;
            }
        }

        /// <inheritdoc/>
        public override void OperationStarted() {
            lock (_lock) {
                CheckDisposed();
                ++OperationCount;
            }
        }

        /// <inheritdoc/>
        public override void OperationCompleted() {
            lock (_lock) {
                // A completion without a matching start throws instead of going negative, unless
                // disposal has reset the count.
                if (OperationCount <= 0) {
                    if (_isDisposed)
                        return;
                    throw new InvalidOperationException(Resources.ThreadingSynchronizationUnderflow);
                }
                // no check on disposed here as operation pool may still be active
                // in the worst case, the owning object is already deceased, but that's do or die
                // without a proper destruction mechanism we cannot do anything about that
                --OperationCount;
            }
        }

        void CheckDisposed() {
            if (_isDisposed)
                throw new ObjectDisposedException(Resources.ThreadingSynchronizationDisposed);
        }

        /// <inheritdoc/>
        public override void Post(SendOrPostCallback d, object state) {
            // Post waits for the callback to finish and rethrows its exception, so it acts
            // synchronously, like Send.
            var mre = new ManualResetEvent(false);
            Exception failure = null;
            Send(s => {
                    try {
                        d(s);
                    } catch (Exception ex) {
                        failure = ex;
                    } finally {
                        mre.Set();
                    }
                
            }, state);
            for (; ; ) {
               mre.WaitOne();
                if (failure != null)
                    throw failure;
                break;
            }
        }

        /// <inheritdoc/>
        public override void Send(SendOrPostCallback d, object state) {
            // Runs the callback through the base class.
            base.Send(d, state);
        }

        public static SimpleSynchronizationContext GeneralOwner {
            get {
                return _generalOwner;
            }
        }

        /// <summary>
        /// A type check only; any SimpleSynchronizationContext counts.
        /// </summary>
        public static bool HasSpecificAssociatedThread(SynchronizationContext context) {
            return context is SimpleSynchronizationContext;
        }

        public static SynchronizationContext GuaranteedSpecificAssociatedThread {
            get {
                return _guaranteedSpecificAssociatedThread;
            }
        }

        public static SynchronizationContext GuaranteedSpecificAssociatedStaThread {
            get {
                // Always null.
                return null;
            }
        }
    }
}
