/*
 * Runs WaitHandle.WaitAll even when the calling thread is not MTA. The static WaitAll creates an
 * instance holding the handles and timeout, the instance WaitAll picks the thread to wait on,
 * OnWaitAll records the outcome or a caught exception in fields, and the static method throws that
 * exception on the caller's thread after the wait ends.
 */
using System;
using System.Threading;

namespace Melbenex.Threading {
	/// <summary>
	///		A wrapper around <b>WaitHandle</b>'s static wait methods (such as <see cref="WaitHandle.WaitAll(WaitHandle[])"/>) that is
	///		STA-safe. For details cf. http://support.microsoft.com/kb/187024.
	/// </summary>
	internal class StaSafeWaitHandle {
		private readonly WaitHandle[] waitHandles;
		private readonly int millisecondsTimeout;

		/// <summary>
		/// Written by whichever thread runs OnWaitAll and read only after Join returns or after the
		/// inline call.
		/// </summary>
		private bool waitResult;
		private Exception error;

		private StaSafeWaitHandle(int millisecondsTimeout, params WaitHandle[] waitHandles) {
			if(waitHandles == null) {
				throw new ArgumentNullException("waitHandles");
			}
			this.waitHandles = waitHandles;
			this.millisecondsTimeout = millisecondsTimeout;
		}

		private void WaitAll() {
			// A single handle or an MTA caller waits inline; otherwise a new MTA thread waits
			// while the caller blocks in Join, because WaitAll on several handles throws
			// NotSupportedException on an STA thread.
			if(waitHandles.Length > 1 && Thread.CurrentThread.GetApartmentState() != ApartmentState.MTA) {
				var thread = new Thread(OnWaitAll);
				thread.SetApartmentState(ApartmentState.MTA);
				thread.Start();
				thread.Join();
			} else {
				OnWaitAll();
			}
		}

		/// <summary>
		/// Exceptions are stored instead of thrown so that they reach the caller rather than
		/// escaping the worker thread; only the listed types are caught.
		/// </summary>
		private void OnWaitAll() {
			try {
				waitResult = WaitHandle.WaitAll(waitHandles, millisecondsTimeout, false);
			} catch(ArgumentNullException e) {
				error = e;
			} catch(DuplicateWaitObjectException e) {
				error = e;
			} catch(NotSupportedException e) {
				error = e;
			} catch(ArgumentOutOfRangeException e) {
				error = e;
			} catch(AbandonedMutexException e) {
				error = e;
			} catch(ObjectDisposedException e) {
				error = e;
			}
		}

		public static bool WaitAll(int millisecondsTimeout, params WaitHandle[] waitHandles) {
			var handle = new StaSafeWaitHandle(millisecondsTimeout, waitHandles);
			handle.WaitAll();
			if(handle.error != null) {
				throw handle.error;
			}
			return handle.waitResult;
		}
	}
}
