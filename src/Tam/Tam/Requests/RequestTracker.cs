/*
 * Tracks one TamRequest and lets other threads block until it reaches the executing or the
 * terminated state. CreateAndRegister rejects a second tracker for the same identification and
 * stores the new one in the owner's map. Execute and Terminate change the request's state while
 * holding the tracker's lock and then set whichever wait handles exist. WaitFor creates those
 * handles under the same lock, so each waiter either sees the condition already met or holds a
 * handle that a later Execute or Terminate will set.
 */
using System;
using System.Linq;
using System.Threading;
using Melbenex.Threading;
using Melbenex.TriaLink;
using Melbenex.Diagnostics;
using System.Globalization;

namespace Melbenex.Tam.Requests {
	internal sealed class RequestTracker {

		private RequestTracker(TamRequest request) {
			Request = request;
		}

		public static RequestTracker CreateAndRegister(ISubStateObserver owner, TamRequest request) {
			if (owner == null) throw new ArgumentNullException(nameof(owner));
			if (request == null) throw new ArgumentNullException(nameof(request));
			if (owner.ContainsKey(request.Identification)) {
				// The message lists at most ten registered trackers, each as its session id in
				// four hex digits and its current state.
				throw new InvalidOperationException(
					"Identical request tracked twice. " + owner.Count.ToString() +
					" active trackers found. " +
					string.Join(
						", ",
						owner
							.Values
							.Take(10)
							.Select(tr => tr.Request.Identification.SessionId.ToString("X4", System.Globalization.CultureInfo.InvariantCulture) + " is " + tr.Request.CurrentState))
					);
			}
			var result = new RequestTracker(request);
			owner[request.Identification] = result;
			return result;
		}

		public TamRequest Request { get; }

		/// <summary>
		/// The first waiter creates the shared signal and disposes it once the condition holds. Later waiters
		/// reuse it while it exists. If the condition already holds, no one waits.
		/// </summary>
		private bool WaitFor(string verb, int millisecondsTimeout, ref EventWaitHandle signal, Predicate<TamRequestState> condition) {
			EventWaitHandle mySignal;
			bool sigLocked;

			// Checking the state and publishing the handle happen under the lock that Execute and
			// Terminate also take, so a state change cannot fall between the check and the
			// handle's creation.
			lock (this) {
				mySignal = signal;
				if (mySignal == null) {
					if (!condition(Request.CurrentState)) {
						mySignal = new ManualResetEvent(initialState: false);
						signal = mySignal;
						sigLocked = true;
					} else { // predicate spotted by a later call of this function
						sigLocked = false;
					}
				} else {
					sigLocked = false;
				}
			}

			bool result;

			if (mySignal != null) {
				try {
					// The wait happens outside the lock so that Execute and Terminate can take it
					// and set the handle.
					ThreadHelper.DebuggerSensibleWait(mySignal.WaitOne, millisecondsTimeout);
				} catch (ObjectDisposedException) {
					// A later waiter may hold a handle that its creator has already disposed; the
					// state is still re-checked below.
					Log.Warn("Request considered as " + verb + " because tracker signal was disposed.");
				}
				// The result comes from the real state, not the wake-up, so a timeout returns
				// false.
				result = condition(Request.CurrentState);
				// Only the creator disposes, and only once the condition holds; after a timeout
				// the handle stays for later waiters.
				if (sigLocked && result) {
					lock (this) {
						signal = null;
						mySignal.Dispose(); // the signal is already set, so other waiters see the condition met.
					}
				}
			} else {
				result = true;
			}

			return result;
		}

		internal static bool WasExecuting(TamRequestState state) {
			// Relies on the enum's order: every state declared at or after Executing counts.
			return state >= TamRequestState.Executing;
		}

		internal static bool IsTerminated(TamRequestState state) {
			return state == TamRequestState.Terminated;
		}

		public void Execute() {
			lock (this) {
				Request.SetExecuting();
				if (_executionSignal != null) {
					_executionSignal.Set();
				}
			}
		}

		public void Terminate(TamRequestResolution termination, TamRequest successor) {
			lock (this) {
				Request.SetTerminated(termination, successor);
				// Both handles are set, so a thread waiting for execution also wakes on
				// termination.
				_executionSignal?.Set();
				_terminationSignal?.Set();
			}
		}

		public bool WaitForExecuting(int millisecondsTimeout) {
			return WaitFor("executing", millisecondsTimeout, ref _executionSignal, WasExecuting);
		}

		public bool WaitForTermination(int millisecondsTimeout) {
			return WaitFor("termination", millisecondsTimeout, ref _terminationSignal, IsTerminated);
		}

		private EventWaitHandle _executionSignal;

		private EventWaitHandle _terminationSignal;
	}
}
