/*
 * Models one command sent to the firmware and its life cycle Waiting, Execute, Executed,
 * Terminated. The owning DeviceStateObserver drives SetExecuting and SetTerminated through its
 * trackers, and the public wait methods go back through the owner to check CurrentState.
 * Termination is recorded once, with its resolution and an optional successor, and raises the
 * Terminated event.
 */
using System;

using System.Threading;
using System.Threading.Tasks;

using Melbenex.Exceptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Requests
{
    /// <summary>
    /// Represents state change/command to be sent to the firmware. For example
    /// an axis stop request, a jog request etc.
    /// </summary>
    public class TamRequest
    {
        /// <summary>
        /// Builds the identification from source, destination and session, so SessionId is the full
        /// session.Value.
        /// </summary>
        internal static TamRequest Create(DeviceStateObserver owner, ITamRequestSource source, ITamRequestDestination destination, ITimedSession session) => new TamRequest(owner)
        {
            Identification = new TamRequestIdentification(source, destination, session),
        };

        private protected TamRequest(DeviceStateObserver owner) => Owner = owner;

        /// <summary>Gets the device state observer.</summary>
        internal DeviceStateObserver Owner { get; private set; }

        public TamRequestIdentification Identification { get; private set; }

        /// <summary>
        /// Every request starts Waiting.
        /// </summary>
        public virtual TamRequestState CurrentState { get; private protected set; } = TamRequestState.Waiting;

        /// <summary>
        /// Stays DontCare until SetTerminated records a real resolution.
        /// </summary>
        public virtual TamRequestResolution Termination { get; private protected set; } = TamRequestResolution.DontCare;

        public virtual TamRequest Successor { get; private protected set; }

        internal void SetExecuting()
        {
            switch (CurrentState)
            {
                case TamRequestState.Waiting:
                    {
                        CurrentState = TamRequestState.Execute;
                        // Make the state execute observable for a short time.
                        // Because the decision to return to executing the actual operation is
                        // executed asynchronously, we have to make sure that the executing
                        // state can be seen by the state observer.
                        _executing.Set();
                        // In this class _executed is set only by SetTerminated, so this spin lasts
                        // until the request is terminated, which is why RequestTracker runs it on
                        // a task.
                        SpinWait.SpinUntil(() => CurrentState == TamRequestState.Terminated || _executed.IsSet);
                        // Executed is written only if nothing terminated the request during the
                        // spin.
                        if (CurrentState != TamRequestState.Terminated)
                        {
                            CurrentState = TamRequestState.Executed;
                        }
                    }
                    break;
                // A request that is already Executed is accepted without change.
                case TamRequestState.Executed:
                    break;
                default:
                    // Terminated or any other state cannot start executing.
                    throw new InvalidOperationException($"Cannot transition from {CurrentState} state of tam request {this} to Running state.");
            }
        }

        internal void SetTerminated(TamRequestResolution termination, TamRequest successor)
        {
            if (termination == TamRequestResolution.DontCare)
            {
                // DontCare is not a resolution, so it is rejected before the state is touched.
                throw new ArgumentException("must set argument termination value", nameof(termination));
            }

            switch (CurrentState)
            {
                // From any live state the first termination wins: state, resolution and successor
                // are stored and the handlers run, with their exceptions logged.
                case TamRequestState.Waiting:
                case TamRequestState.Execute:
                case TamRequestState.Executed:
                    CurrentState = TamRequestState.Terminated;
                    Termination = termination;
                    Successor = successor;
#pragma warning disable CA1031 // Do not catch general exception types
                    try
                    {
                        OnTerminated(EventArgs.Empty);
                    }
                    catch (Exception ex)
                    {
                        Diag.Exception(ex);
                    }
#pragma warning restore CA1031 // Do not catch general exception types
                    break;
                // A second termination keeps the first resolution and successor.
                case TamRequestState.Terminated:
                    break;
                default:
                    throw Assert.CodeUnreachable();
            }
            // The events are set on every call, including repeated ones.
            _executed.Set();
            _terminated.Set();
#pragma warning disable CA1031 // Do not catch general exception types
            try
            {
                // Trigger potential events subscribed in waiter threads
                Thread.Yield();
            }
            catch (Exception ex)
            {
                Diag.Exception(ex);
            }
#pragma warning restore CA1031 // Do not catch general exception types
        }

        /// <summary>
        /// Reports true for any timestamp.
        /// </summary>
        internal bool WasAcceptedBefore(Timestamp timestamp) => true;

        #region Operations to wait for state transistions.

        /// <summary>
        /// Timeout.Infinite waits without limit.
        /// </summary>
        public void WaitForExecuting() => WaitForExecuting(Timeout.Infinite);

        public virtual bool WaitForExecuting(int millisecondsTimeout) => Owner.WaitForExecuting(this, millisecondsTimeout);

        public void WaitForTermination() => WaitForTermination(Timeout.Infinite);

        public virtual bool WaitForTermination(int millisecondsTimeout) => Owner.WaitForTermination(this, millisecondsTimeout);

        public void WaitForSuccess(TimeSpan timeout)
        {
            // TotalMilliseconds is cast to int: 2.5 s gives 2500, and Timeout.InfiniteTimeSpan
            // gives -1, which is Timeout.Infinite.
            if (WaitForTermination((int)timeout.TotalMilliseconds) == false)
            {
                // A timeout and an unsuccessful resolution throw TamException with different
                // messages.
                throw new TamException(MessageText.TamRequestTimeout) { MessageArguments = { this, timeout, CurrentState, Termination } };
            }

            if (Termination != TamRequestResolution.Success)
            {
                throw new TamException(MessageText.InvalidTamRequestResolution) { MessageArguments = { Termination, this, Termination } };
            }
        }

        /// <summary>
        /// Asynchronously waits for the current TAM request to succeed.
        /// </summary>
        /// <param name="timeout">The maximum time to wait for the TAM request to succeed.</param>
        public async Task WaitForSuccessAsync(TimeSpan timeout)
        {
            // The blocking wait runs on the thread pool; its timeout exception surfaces through
            // the await.
            await Task.Run(() =>
            {
                if (WaitForTermination((int)timeout.TotalMilliseconds) == false)
                {
                    throw new TamException(MessageText.TamRequestTimeout) { MessageArguments = { this, timeout, CurrentState, Termination } };
                }
            }).ConfigureAwait(false);

            if (Termination != TamRequestResolution.Success)
            {
                throw new TamException(MessageText.InvalidTamRequestResolution) { MessageArguments = { Termination, this, Termination } };
            }
        }

        public virtual void Abort()
        {
            // Aborting a terminated request throws instead of being ignored.
            if (CurrentState == TamRequestState.Terminated)
            {
                throw new TriaLinkException(ReturnFlags.TamTerminated);
            }

            // Termination goes through the owner, which throws if the request is no longer
            // tracked.
            this.Owner.Terminate(this, TamRequestResolution.ByFirmware, null);
        }
        #endregion

        public event EventHandler Terminated;

        #region Observation handling

        /// <summary>
        /// Set when the request enters Execute.
        /// </summary>
        readonly ManualResetEventSlim _executing = new ManualResetEventSlim(false);

        /// <summary>
        /// Set by SetTerminated; it ends the spin in SetExecuting.
        /// </summary>
        readonly ManualResetEventSlim _executed = new ManualResetEventSlim(false);

        readonly ManualResetEventSlim _terminated = new ManualResetEventSlim(false);

        #endregion

        #region PrivateHelper

        void OnTerminated(EventArgs e)
        {
            // Copying the delegate first keeps the null check and the call on the same handler
            // list.
            var handler = Terminated;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion
    }
}
