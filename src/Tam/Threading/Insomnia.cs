/*
 * Keeps the system from sleeping between construction and Dispose by setting the Windows execution
 * state, which belongs to the calling thread, so Start and End are both posted through the same
 * context. Construction marks an operation started; End clears the requirement and marks it
 * completed. A failed Start completes it at once and nulls the context, so End returns early.
 */
using System;
using System.Threading;
using CodeContract = System.Diagnostics.Contracts.Contract;
using Melbenex;
using Melbenex.Diagnostics;

namespace Melbenex.Threading {
	sealed class Insomnia : IDisposable {
		SynchronizationContext _synchronizationContext;

		public Insomnia() {
			_synchronizationContext = SimpleSynchronizationContext.GuaranteedSpecificAssociatedThread;
			_synchronizationContext.OperationStarted();
			_synchronizationContext.Post(Start, null);
		}

		public void Dispose() {
			if (_synchronizationContext != null) {
				_synchronizationContext.Post(End, null);
			}
		}

		void Start(object state) {
			var result = NativeMethods.SetThreadExecutionState
				(ThreadExecutionState.Continuous | ThreadExecutionState.SystemRequired);
			// Win32 reports failure as a zero result.
			if (result == 0) { // Failure
				Log.Warn("Failed to prevent the operating system from entering sleep.");
				_synchronizationContext.OperationCompleted();
				_synchronizationContext = null;
			}
		}

		void End(object state) {
			if (_synchronizationContext == null) { // Start failed and already completed the operation
				return;
			}
			var result = NativeMethods.SetThreadExecutionState
				(ThreadExecutionState.Continuous);
			if (result == 0) { // Failure
				Log.Warn("Failed to allow the operating system from entering sleep.");
			}

			// Most probably the program is exiting.
			if (_synchronizationContext == SimpleSynchronizationContext.GeneralOwner) {
				ThreadPool.QueueUserWorkItem(_ => _synchronizationContext.OperationCompleted());
			} else {
				_synchronizationContext.OperationCompleted();
			}
		}
	}
}
