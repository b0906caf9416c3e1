namespace Melbenex.Threading {
    using Diagnostics;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Threading;

    /// <summary>
    /// Simple method marshalling synchronization context to be used in console
    /// and service applications.
    /// </summary>
    public sealed class SimpleSynchronizationContext : SynchronizationContext, IDisposable {

        const string GeneralOwnerKey = "OWNER_SYNC_CONTEXT";

        const int ThreadTerminationTimeout = 500;

        readonly string _name;
        readonly ThreadPriority _priority;

        readonly Queue<KeyValuePair<SendOrPostCallback, object>> _queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();

        readonly EventWaitHandle _signal = new AutoResetEvent(false);
        readonly ReferenceCounter _operationCounter = new ReferenceCounter();
        readonly object _processLock = new object();

        Thread _marshaller;
        Exception _callBackException;
        volatile bool _disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleSynchronizationContext"/> class.
        /// </summary>
        /// <param name="name">A name applied to the internal thread.</param>
        /// <param name="priority">The internal thread's priority.</param>
        public SimpleSynchronizationContext(string name, ThreadPriority priority) {
            _name = name;
            _priority = priority;
        }

        /// <summary>
        /// Releases the resources of this object.
        /// </summary>
        public void Dispose() {
            // Dropping pending callbacks first means the woken thread finds nothing left to run.
            lock (_queue) _queue.Clear();
            _disposed = true;
            // With the counter at zero, the marshaller loop ends at its next check after the
            // signal below.
            _operationCounter.Reset();
            _signal.Set();
            JoinMarshaller(_marshaller);
            // Closed only after the join, so a thread that still waits or sets the handle is given
            // up to 500 ms to finish.
            _signal.Close();
        }

        /// <summary>
        /// Returns an instance of a simple synchronization context that 
        /// any object can use. This avoids having to have every object
        /// create a new context when it does not have its own context.
        /// </summary>
        public static SimpleSynchronizationContext GeneralOwner {
            get {
                var appDomain = AppDomain.CurrentDomain;
                var data = appDomain.GetData(GeneralOwnerKey);
                // The first caller creates the shared context and stores it in the AppDomain; two
                // threads arriving at once can each create one, and the last stored wins.
                if (data == null) {
                    GeneralOwner = new SimpleSynchronizationContext("General owner", ThreadPriority.Lowest);
                    return GeneralOwner;
                } else {
                    return (SimpleSynchronizationContext)data;
                }
            }
            private set {
                AppDomain.CurrentDomain.SetData(GeneralOwnerKey, value);
            }
        }

        /// <summary>
        /// Waits for thread termination.
        /// </summary>
        /// <param name="thread">The thread to wait for.</param>
        static void JoinMarshaller(Thread thread) {
            if (thread != null) {
                var done = thread.Join(ThreadTerminationTimeout);
                Log.WarnIf(!done, "Could not join thread " + thread.Name + ".");
            }
        }

        /// <summary>
        /// Checks and raises exceptions from the marshalling thread.
        /// </summary>
        void CheckMarshalledException() {
            // A compare with equal operands is used only as an atomic read with a fence.
            var ex = Interlocked.CompareExchange(ref _callBackException, null, null);
            // The stored exception is never cleared, so every later call throws it again.
            if (ex != null) throw new TargetInvocationException(ex);
        }

        /// <summary>
        /// Processes the queued tasks.
        /// </summary>
        void ProcessQueue() {
            // The unlocked count is only a hint; the count is checked again under the lock before
            // dequeuing.
            while (_queue.Count > 0) {
                SendOrPostCallback callback;
                object state;
                lock (_queue) {
                    if (_queue.Count > 0) {
                        var element = _queue.Dequeue();
                        callback = element.Key;
                        state = element.Value;
                    } else {
                        callback = null;
                        state = null;
                    }
                }
                try {
                    // Callbacks run outside the lock, so a callback may Post again without
                    // deadlocking.
                    if (callback != null) callback(state);
                } catch (Exception ex) {
                    // Only the first failure is kept; later ones are dropped.
                    Interlocked.CompareExchange(ref _callBackException, ex, null);
                }
            }
        }

        /// <summary>
        /// The message marshalling thread's main method.
        /// </summary>
        void Marshal() {
            // The thread also stops when a newer marshaller has replaced it, and the lock keeps an
            // old thread from running callbacks alongside its successor.
            while (_operationCounter.Positive && ReferenceEquals(_marshaller, Thread.CurrentThread)) {
                _signal.WaitOne();
                lock (_processLock) ProcessQueue();
            }
            // Drains callbacks posted between the final wait and the loop exit.
            lock (_processLock) ProcessQueue();
        }


        /// <summary>
        /// Determines if the given synchronization context is one of those that associate with
        /// a specific thread.
        /// </summary>
        /// <param name="context">The synchronization context to check.</param>
        public static bool HasSpecificAssociatedThread(SynchronizationContext context) {
            if (context == null) return false;
            var typeName = context.GetType().FullName;
            // Matches by full type name, so neither Windows Forms nor WPF has to be referenced;
            // derived types do not match.
            switch (typeName) {
                case "System.Windows.Forms.WindowsFormsSynchronizationContext":
                case "System.Windows.Threading.DispatcherSynchronizationContext":
                case "Melbenex.Threading.SimpleSynchronizationContext":
                return true;
                default:
                return false;
            }
        }

        /// <summary>
        /// Gets the current synchronization context whose granularity is a thread.
        /// </summary>
        /// <remarks>
        /// If the current context has no associated thread, a general one is returned.
        /// </remarks>
        public static SynchronizationContext GuaranteedSpecificAssociatedThread {
            get {
                var context = SynchronizationContext.Current;
                if (!HasSpecificAssociatedThread(context)) context = GeneralOwner;
                return context;
            }
        }

        /// <summary>
        /// Gets the current synchronization context whose granularity is an STA thread.
        /// </summary>
        /// <remarks>
        /// If the current context has no associated STA thread, a general one is returned.
        /// </remarks>
        public static SynchronizationContext GuaranteedSpecificAssociatedStaThread {
            get {
                var context = SynchronizationContext.Current;
                var specific = HasSpecificAssociatedThread(context);
                bool sta;
                if (specific) {
                    ApartmentState apartment = ApartmentState.Unknown;
                    // The call is wrapped in an operation so a SimpleSynchronizationContext has a
                    // running thread to Send to.
                    context.OperationStarted();
                    // Asks the context's own thread for its apartment, as that differs from the
                    // calling thread.
                    context.Send(_ => apartment = Thread.CurrentThread.GetApartmentState(), null);
                    context.OperationCompleted();
                    sta = apartment == ApartmentState.STA;
                } else {
                    sta = false;
                }
                if (!sta) context = GeneralOwner;
                return context;
            }
        }

        /// <summary>
        /// Informs the synchronization context that an asynchronous operation
        /// has started.
        /// </summary>
        public override void OperationStarted() {
            // you might want to start the internal thread in advance, but the framework
            // implementation doesn't, and the Windows dispatcher context neither.
            if (_operationCounter.Increment()) {
                Thread marshaller = new Thread(new ThreadStart(Marshal)) {
                    Name = _name,
                    IsBackground = true,
                    Priority = _priority
                };
                // Apartment state must be set before Start; this is what makes the context STA.
                marshaller.SetApartmentState(ApartmentState.STA);
                Interlocked.Exchange(ref _marshaller, marshaller);
                marshaller.Start();
            }
        }

        /// <summary>
        /// Informs the synchronization context that an asynchronous operation
        /// has completed.
        /// </summary>
        public override void OperationCompleted() {
            // Read before the decrement so the join targets the thread that was running this
            // operation.
            var marshaller = _marshaller;
            // Disposal resets the count, so an operation still pending then completes without
            // counting down.
            if ((!_disposed || _operationCounter.Positive) && _operationCounter.Decrement()) {
                _signal.Set();
                // Cleared only if it is still the same thread, so a marshaller started by a new
                // OperationStarted is kept.
                Interlocked.CompareExchange(ref _marshaller, null, marshaller);
                // A thread cannot join itself; completing from inside a callback skips the join.
                if (!ReferenceEquals(marshaller, Thread.CurrentThread)) JoinMarshaller(marshaller);
            }
            CheckMarshalledException();
        }

        /// <summary>
        /// Posts an action to be executed to the context.
        /// </summary>
        /// <param name="d">The method to call.</param>
        /// <param name="state">The method's argument.</param>
        public override void Post(SendOrPostCallback d, object state) {
            if (d == null) throw new ArgumentNullException("d");
            Enqueue(d, state);
        }

        /// <summary>
        /// Queues the callback for the worker and tells whether it was queued.
        /// </summary>
        bool Enqueue(SendOrPostCallback d, object state) {
            CheckMarshalledException();
            lock (_queue) {
                // Without a running operation there is no thread to run the callback, and it is
                // not queued: Post drops it silently, Send runs it itself.
                if (!_operationCounter.Positive) return false;
                _queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                _signal.Set();
                return true;
            }
        }

        /// <summary>
        /// Calls the given function synchronously whenever it is not already
        /// called from this context.
        /// </summary>
        /// <param name="d">The method to call.</param>
        /// <param name="state">The method's argument.</param>
        public override void Send(SendOrPostCallback d, object state) {
            // http://msdn.microsoft.com/en-us/magazine/gg598924.aspx#id0061043
            // http://msdn.microsoft.com/en-us/magazine/cc163328.aspx#S3 Implementing a SynchronizationContext: SendOrPostCallback
            if (d == null) throw new ArgumentNullException("d");
            Exception failure = null;
            // Called on the marshaller itself, or on a replaced one still running callbacks under
            // the lock, the callback runs inline, as waiting here would deadlock.
            if (ReferenceEquals(Thread.CurrentThread, _marshaller) || Monitor.IsEntered(_processLock)) {
                try {
                    d(state);
                } catch (Exception ex) {
                    failure = ex;
                }
            } else {
                using (var evh = new ManualResetEvent(false)) {
                    SendOrPostCallback wrapper = s => {
                        try {
                            d(s);
                        } catch (Exception ex) {
                            failure = ex;
                        }
                        evh.Set();
                    };
                    // Waits without a timeout; if Dispose clears the queue first, this call never
                    // returns. Without a started operation there is no worker to run the callback,
                    // so it runs here on the calling thread.
                    if (!Enqueue(wrapper, state)) wrapper(state);
                    evh.WaitOne();
                }
            }
            // A failure is wrapped the same way as a marshalled exception, keeping the original as
            // inner exception.
            if (failure != null) throw new TargetInvocationException(failure);
        }
    }
}
