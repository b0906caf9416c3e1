namespace Melbenex.Tam.Requests
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Threading.Tasks;
    using Melbenex.Threading;
    using Melbenex.TriaLink;
    using Melbenex.TriaLink.Sessions;

    using Resources = TamResources;

    /// <summary>
    /// Describes a TAM device request.
    /// </summary>
    public class TamRequest
    {
        readonly DeviceStateObserver _owner;
        readonly TamRequestIdentification _identification;

        /// <summary>
        /// Occurs when the request has been terminated, even if the termination started while adding a subscription.
        /// </summary>
        public event EventHandler Terminated
        {
            // The state check and the subscription share one lock with SetTerminated. A subscriber
            // that arrives after termination is called at once and is never missed.
            add
            {
                var isTerminated =  false;
                lock (_terminationGate)
                { isTerminated = _currentState == TamRequestState.Terminated;
                    _terminated += value; }

                // The call is made outside the lock, so handler code cannot deadlock against
                // SetTerminated.
                if (isTerminated) OnTerminated(value);
            }
            remove { _terminated -= value; }
        }

        private EventHandler _terminated;
        private readonly object _terminationGate = new object();
        private TamRequestState _currentState;
        private TamRequestResolution _termination = TamRequestResolution.None;
        private TamRequest _successor;

        internal TamRequest(DeviceStateObserver owner, TamRequestIdentification identification)
        {
            _owner = owner;
            _identification = identification;
        }

        void OnTerminated(object handler)
        { ((EventHandler)handler)(this, EventArgs.Empty); }

        /// <summary>
        /// Handlers run on the thread pool, so SetTerminated never blocks on subscriber code while
        /// it holds the lock.
        /// </summary>
        void OnTerminated()
        {
            var handler = _terminated;
            if (handler != null)
                ThreadPool.QueueUserWorkItem(OnTerminated, handler);
        }

        /// <summary>Monitors the state of the device until a request has been terminated with success or with error.</summary>
        /// <param name="timeout">The timeout to wait for.</param>
        /// <returns>Awaitable task.</returns>
        /// <exception cref="CommandRejectedException">Generated if the request was not terminated with success.</exception>
        /// <exception cref="TimeoutException">Generated when no change of the state has occurred since the given <paramref name="timeout"/>.</exception>
        public async Task WaitForSuccessAsync(TimeSpan timeout)
        {
            // Fails early when no observer is set up, since without one the task would never
            // complete.
            _owner.AssertObservers();

            var tcs = new TaskCompletionSource<bool>();
            var terminationHandler = new EventHandler((sender, e) =>
            {
                if (Termination == TamRequestResolution.Completed)
                    tcs.TrySetResult(true);
                else
                    tcs.TrySetException(new CommandRejectedException("Request was " + Termination));
            });

            // If the request has already terminated, subscribing here completes the task right
            // away.
            Terminated += terminationHandler;

            try
            {
                var task = tcs.Task;
                // With an infinite timeout the task is not wrapped and waits for termination with
                // no limit.
                if (timeout != Timeout.InfiniteTimeSpan)
                    task = task.TimeoutAfter(timeout);

                await task.ConfigureAwait(false);
            }
            finally
            {
                // Always unsubscribes, even after a timeout, so the handler is not kept alive by
                // the request.
                Terminated -= terminationHandler;
            }
        }

        internal TamRequest(
            DeviceStateObserver owner,
            ITamRequestDestination destination,
            TamValue32 tamRequestId)
        {
            _owner = owner ?? throw new ArgumentNullException(nameof(owner));
            _identification = new TamRequestIdentification(destination, tamRequestId);
        }

        TamRequest(
            DeviceStateObserver owner,
            ITamRequestSource source,
            ITamRequestDestination destination,
            ITimedSession session)
        {
            _owner = owner ?? throw new ArgumentNullException(nameof(owner));
            _identification = new TamRequestIdentification(source, destination, session);
        }

        internal static TamRequest Create(
            DeviceStateObserver owner,
            ITamRequestSource source,
            ITamRequestDestination destination,
            ITimedSession session)
        {
            var request = new TamRequest(owner, source, destination, session);

            // The owner may terminate the request at once instead of registering it, so the caller
            // can get back a request that has already terminated.
            owner.RegisterOrTerminate(request);
            return request;
        }

        internal DeviceStateObserver Owner => _owner;

        /// <summary>
        /// Gets the id of this request.
        /// </summary>
        public TamRequestIdentification Identification => _identification;

        /// <summary>
        /// Gets the current state of the TAM request.
        /// </summary>
        /// <value>The current state.</value>
        public virtual TamRequestState CurrentState => _currentState;

        /// <summary>
        /// Gets the <see cref="Termination"/> of this request.
        /// </summary>
        /// <remarks>
        /// This property is thread-safe and returns <see cref="TamRequestResolution.None"/> if the request has
        /// not yet been terminated.
        /// </remarks>
        public virtual TamRequestResolution Termination => _termination;

        /// <summary>
        /// Gets the request that replaced this one. 
        /// </summary>
        /// <value>The successor.</value>
        /// <remarks>
        /// This property is thread-safe and returns <see langword="null"/> if the request has not yet been terminated.
        /// </remarks>
        public virtual TamRequest Successor => _successor;

        internal void SetExecuting()
        {
            _currentState = TamRequestState.Executing;
        }

        internal void SetTerminated(TamRequestResolution termination, TamRequest successor)
        {
            // Result and successor are set before the state turns Terminated, under the same lock
            // used when subscribing.
            lock (_terminationGate)
            { _termination = termination;
                _successor = successor;
                _currentState = TamRequestState.Terminated;
                OnTerminated();
            }
        }

        internal bool WasAcceptedBefore(Timestamp timestamp)
        {
            var session = Identification.Session;
            // A request with no session counts as accepted at any time.
            return session == null || session.TimedResponse.AcceptanceDate <= timestamp;
        }

        /// <summary>
        /// Waits for the execution of the request.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">millisecondsTimeout is a negative number other than -1.</exception>
        /// <exception cref="InvalidOperationException">TriaLink tunnel is not open.</exception>
        public void WaitForExecuting()
        {
            WaitForExecuting(-1);
        }

        /// <summary>
        /// Waits for the execution of the request.
        /// </summary>
        /// <param name="millisecondsTimeout">The milliseconds timeout to wait for.</param>
        /// <returns><see langword="true" /> if the request executed before time elapsed; otherwise, <see langword="false" />.</returns>
        /// <exception cref="ArgumentOutOfRangeException">millisecondsTimeout is a negative number other than -1.</exception>
        /// <exception cref="InvalidOperationException">TriaLink tunnel is not open.</exception>
        public virtual bool WaitForExecuting(int millisecondsTimeout)
        {
            return Owner.WaitForExecuting(this, millisecondsTimeout);
        }

        /// <summary>
        /// Waits for the request termination.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">millisecondsTimeout is a negative number other than -1.</exception>
        public void WaitForTermination()
        {
            WaitForTermination(-1);
        }

        /// <summary>
        /// Waits for the request termination.
        /// </summary>
        /// <param name="millisecondsTimeout">The milliseconds timeout to wait for.</param>
        /// <returns><see langword="true" /> if the request terminated before time elapsed; otherwise, <see langword="false" />.</returns>
        /// <exception cref="ArgumentOutOfRangeException">millisecondsTimeout is a negative number other than -1.</exception>
        public virtual bool WaitForTermination(int millisecondsTimeout)
        {
            return Owner.WaitForTermination(this, millisecondsTimeout);
        }

        /// <summary>
        /// Waits for successful termination of the request.
        /// </summary>
        /// <param name="timeout">The timeout to wait for.</param>
        /// <exception cref="ArgumentOutOfRangeException">millisecondsTimeout is a negative number other than -1.</exception>
        /// <exception cref="TimeoutException">Timeout occurred before termination.</exception>
        /// <exception cref="CommandRejectedException">Request terminated with an error.</exception>
        public void WaitForSuccess(TimeSpan timeout)
        {
            // The timeout is cast to int milliseconds. Timeout.InfiniteTimeSpan becomes -1, which
            // means wait with no limit.
            if (!WaitForTermination((int)timeout.TotalMilliseconds))
                throw new TimeoutException();

            if (Termination != TamRequestResolution.Completed)
                throw new CommandRejectedException("Request was " + Termination);
        }

        /// <summary>
        /// Aborts the request.
        /// </summary>
        public virtual void Abort()
        {
            // Abort is a termination with no successor, reported as Aborted.
            Owner.Terminate(this, TamRequestResolution.Aborted, null);
        }
    }

    /// <summary>
    /// Defines extension methods related to TAM request.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class TamRequestExtensions
    {
        /// <summary>Monitors the state of the device until a request has been terminated with success or with error.</summary>
        /// <param name="request">The request to wait for (extends this class).</param>
        /// <param name="timeout">The timeout to wait for.</param>
        /// <returns>Awaitable task.</returns>
        /// <exception cref="CommandRejectedException">Generated if the request was not terminated with success.</exception>
        /// <exception cref="TimeoutException">Generated when no change of the state has occurred since the given <paramref name="timeout"/>.</exception>
        [Obsolete("Use the TamRequest.WaitForSuccessAsync method.")]
        public static Task WaitForSuccessAsync(this TamRequest request, TimeSpan timeout)
        {
            return request.WaitForSuccessAsync(timeout);
        }

        /// <summary>
        /// Waits for successful termination of the request.
        /// </summary>
        /// <param name="request">The request to wait for (extends this class).</param>
        /// <param name="timeout">The timeout to wait for.</param>
        /// <exception cref="ArgumentOutOfRangeException">millisecondsTimeout is a negative number other than -1.</exception>
        /// <exception cref="TimeoutException">Timeout occurred before termination.</exception>
        /// <exception cref="CommandRejectedException">Request terminated with an error.</exception>
        [Obsolete("Use the TamRequest.WaitForSuccess method.")]
        public static void WaitForSuccess(this TamRequest request, TimeSpan timeout)
        {
            request.WaitForSuccess(timeout);
        }
    }
}
