/*
 * Links one TamRequest to the sub-state observer that resolves it. Construction adds the tracker
 * to that observer; Execute and Terminate forward state changes to the request, and the wait
 * methods test its CurrentState inside Services.SyncContext.Run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Melbenex.Collections;
using Melbenex.TriaLink;
using Melbenex.Utilities;

namespace Melbenex.Tam.Requests
{
    sealed class RequestTracker
    {
        public static RequestTracker CreateAndRegister(ISubStateObserver owner, TamRequest request) => new RequestTracker(owner, request);

        readonly ISubStateObserver _owner;

        RequestTracker(ISubStateObserver owner, TamRequest request)
        {
            _owner = owner;
            Request = request;
            this.Also(t =>
            {
                // Registers under the request identification; an owner holding more than one entry
                // afterwards triggers a debug failure message.
                owner.Add(request.Identification, t);
                if (1 < owner.Count)
                {
                    System.Diagnostics.Debug.Fail($"Number of observer entries: {owner.Count}.");
                }
            });
        }

        public TamRequest Request { get; }

        /// <summary>
        /// True for every state ordered after Terminated in the enum.
        /// </summary>
        internal static bool WasExecuting(TamRequestState state) => state > TamRequestState.Terminated;

        internal static bool IsTerminated(TamRequestState state) => state == TamRequestState.Terminated;

        public void Execute()
        {
            // A terminated request is left alone, since SetExecuting throws from that state.
            if (Request.CurrentState == TamRequestState.Terminated)
            {
                return;
            }

            // The calling thread selects the executor the task runs on.
            var thd = Thread.CurrentThread;
            // SetExecuting can spin until the request terminates, so it runs on a task instead of
            // the caller's thread.
            Task.Factory.StartNew(
                () =>
                {
                    try
                    {
                        Request.SetExecuting();
                    }
                    catch (ExpectationUnarmedException) { }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and, with a debugger attached, break into
                        // it; ExpectationUnarmedException is ignored.
                        Diag.Exception(ex);
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            System.Diagnostics.Debugger.Break();
                        }
                    }
                },
                default,
                TaskCreationOptions.PreferFairness,
                Services.GetExecutor(thd));
        }

        public void Terminate(TamRequestResolution termination, TamRequest successor)
        {
            // Does nothing when Request is null.
            Request?.SetTerminated(termination, successor);
            // Resolution happens through cascading termination.
        }

        public bool WaitForExecuting(int millisecondsTimeout) => Services.SyncContext.Run(Time.Into(millisecondsTimeout), () => WasExecuting(Request.CurrentState));

        public bool WaitForTermination(int millisecondsTimeout) => Services.SyncContext.Run(Time.Into(millisecondsTimeout), () => IsTerminated(Request.CurrentState));
    }
}
