using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

using Melbenex.Diagnostics;

namespace Melbenex.Threading {

	/// <summary>
	/// Simple implementation of a synchronization context that executes 
	/// marshalled methods on a separate thread. Only one instance of this class 
	/// should be used per thread (multiple SimpleSynchronizationContexts on the 
	/// same thread can cause deadlocks).
	/// </summary>
	/// <seealso cref="SynchronizationContext"/>
	public sealed class SimpleSynchronizationContext : SynchronizationContext, IDisposable {

		/// <summary>
		/// AppDomain data slot that holds the shared context, so every caller in the domain gets
		/// the same marshalling thread.
		/// </summary>
		const string GeneralOwnerKey = "OWNER_SYNC_CONTEXT";

		/// <summary>
		/// Milliseconds to wait for the marshalling thread to exit; if it has not ended by then, a
		/// warning is logged and disposal carries on.
		/// </summary>
		const int ThreadTerminationTimeout = 500;

		/// <summary>
		/// Gets the synchronization context shared within the current application domain.
		/// </summary>
		public static SimpleSynchronizationContext GeneralOwner {
			get {
				var currentAppDomain = AppDomain.CurrentDomain;
				var generalOwner = currentAppDomain.GetData(GeneralOwnerKey);
				// Lazily created on first use. Two threads reaching this point at once can each
				// create and store an instance; the later store wins.
				if (generalOwner == null) {
					GeneralOwner = new SimpleSynchronizationContext("General owner", ThreadPriority.Lowest);
					return GeneralOwner;
				}
				return (SimpleSynchronizationContext)generalOwner;
			}

			private set {
				AppDomain.CurrentDomain.SetData(GeneralOwnerKey, value);
			}
		}

		/// <summary>
		/// Checks whether the passed context is
		/// a context with an associated thread.
		/// </summary>
		/// <param name="context">A synchronization context.</param>
		/// <returns>
		/// True, if the context is a context with an associated thread.
		/// False, if such a context still can owned by another thread.
		/// </returns>
		public static bool HasSpecificAssociatedThread(SynchronizationContext context) {
			if (context == null) {
				return false;
			} else {
				// Compared by full type name, so neither WinForms nor WPF assemblies need to be
				// referenced.
				var contextType = context.GetType().FullName;
				if (contextType == "System.Windows.Forms.WindowsFormsSynchronizationContext"
					|| contextType == "System.Windows.Threading.DispatcherSynchronizationContext"
					|| contextType == "Melbenex.Threading.SimpleSynchronizationContext")
					return true;
				else return false;
			}
		}

		/// <summary>
		/// Gets a synchronization context that is associated with a thread.
		/// </summary>
		/// <remarks>
		/// <para>
		/// The returned context might or might not be associated with the calling thread.
		/// </para>
		/// </remarks>
		public static SynchronizationContext GuaranteedSpecificAssociatedThread {
			get {
				var context = SynchronizationContext.Current;
				return HasSpecificAssociatedThread(context) ? context : GeneralOwner;
			}
		}

		/// <summary>
		/// Gets a synchronization context that is associated with a
		/// Single-Threaded-Apartment (STA) thread.
		/// </summary>
		/// <remarks>
		/// <para>
		/// The returned context might or might not be associated with the
		/// calling STA thread.
		/// </para>
		/// <para>
		/// The Windows Forms and WFP threading model are based on Single Threaded Apartments.
		/// <see cref="ApartmentState"/> 
		/// </para>
		/// </remarks>
		public static SynchronizationContext GuaranteedSpecificAssociatedStaThread {
			get {
				var context = SynchronizationContext.Current;
				var hasContextWithSpecificAssociatedThread = HasSpecificAssociatedThread(context);
				var isSta = false;
				// Only a thread-bound context is asked for its apartment state; a free-threaded
				// context always falls back to GeneralOwner.
				if (hasContextWithSpecificAssociatedThread) {
					var apartment = ApartmentState.Unknown;
					// The started/completed pair keeps a SimpleSynchronizationContext's worker
					// thread alive for the Send below; on other contexts these calls only notify.
					context.OperationStarted();
					context.Send(
						_ => {
							apartment = Thread.CurrentThread.GetApartmentState();
						},
						null
						);
					context.OperationCompleted();
					isSta = apartment == ApartmentState.STA;
				}
				return isSta ? context : GeneralOwner;
			}
		}

		/// <summary>
		/// Pending callbacks with their state, in post order. Access is guarded by locking the
		/// queue itself.
		/// </summary>
		readonly Queue<KeyValuePair<SendOrPostCallback, object>> _queue =
			new Queue<KeyValuePair<SendOrPostCallback, object>>();

		/// <summary>
		/// The worker currently running Marshal. It is replaced whenever the operation count rises
		/// from zero to one, and is cleared when it falls back to zero.
		/// </summary>
		Thread _marshaller;
		readonly string _name;
		readonly ThreadPriority _priority;
		readonly EventWaitHandle _signal = new AutoResetEvent(false);
		readonly ReferenceCounter _operationCounter = new ReferenceCounter();
		readonly object _processLock = new object();
		/// <summary>
		/// Holds the first exception thrown by a posted callback. Later ones are dropped, and this
		/// one is rethrown to callers on Post and OperationCompleted.
		/// </summary>
		Exception _callBackException;
		volatile bool _disposed;

		internal SimpleSynchronizationContext(string name, ThreadPriority priority) {
			_name = name;
			_priority = priority;
		} // Constructor

		/// <summary>
		/// Pending callbacks are discarded rather than run. Resetting the counter makes the Marshal
		/// loop exit once the signal wakes it.
		/// </summary>
		public void Dispose() {
			lock (_queue) {
				_queue.Clear();
			}

			_disposed = true;
			_operationCounter.Reset();
			_signal.Set();

			JoinMarshaller(_marshaller); // Keep the thread alive until it dies in a natural way.

			_signal.Close();
		} // Dispose

		private static void JoinMarshaller(Thread thread) {
			if (thread != null) {
				var terminated = thread.Join(ThreadTerminationTimeout);
				Log.WarnIf(!terminated, "Could not join thread " + thread.Name + ".");
			}
		} // JoinMarshaller

		private void CheckMarshalledException() {
			// CompareExchange with null, null is an atomic read that never changes the field.
			var exception = Interlocked.CompareExchange(ref _callBackException, null, null);
			if (exception != null)
				throw new TargetInvocationException(exception);
		}

		private void ProcessQueue() {
			// The count is read without the lock, so it is re-checked inside the lock before
			// dequeuing.
			while (_queue.Count > 0) {
				SendOrPostCallback callBack;
				object state;

				// Get a method call from the queue
				lock (_queue) {
					if (_queue.Count > 0) {
						var operation = _queue.Dequeue();
						callBack = operation.Key;
						state = operation.Value;
					} else {
						callBack = null;
						state = null;
					}
				}

				// Call the method
				try {
					callBack?.Invoke(state);
				} catch (Exception ex) {
					// Never allow an exception to be thrown on the thread if there is
					// no handler. If an exception is already saved, then do nothing.
					Interlocked.CompareExchange(ref _callBackException, ex, null);
				}
			}
		}

		private void Marshal() {
			// Stops when no operations remain, or when a newer worker has replaced this thread; the
			// lock keeps an old worker from running callbacks alongside its successor.
			while (_operationCounter.Positive && _marshaller == Thread.CurrentThread) {
				_signal.WaitOne();
				lock (_processLock) ProcessQueue();
			}

			// Final drain runs callbacks posted just before the count reached zero.
			lock (_processLock) ProcessQueue();
		} // Marshal

		/// <summary>
		/// Indicates that an asynchronous operation has started.
		/// </summary>
		/// <seealso cref="System.Threading.SynchronizationContext.OperationStarted"/>
		public override void OperationStarted() {
			// Only the 0 to 1 transition starts a thread; nested operations reuse the running one.
			if (_operationCounter.Increment()) {
				var thread = new Thread(Marshal) {
					Name = _name,
					IsBackground = true,
					Priority = _priority
				};
				// STA is required so that GuaranteedSpecificAssociatedStaThread accepts this
				// context.
				thread.SetApartmentState(ApartmentState.STA);
				Interlocked.Exchange(ref _marshaller, thread);
				thread.Start();
			}
		} // OperationStarted

		/// <summary>
		/// Indicates that an asynchronous operation has completed.
		/// </summary>
		/// <seealso cref="System.Threading.SynchronizationContext.OperationCompleted"/>
		public override void OperationCompleted() {
			// Captured before decrementing, so the thread that is joined is the one that was
			// running when the count reached zero.
			var marshaller = _marshaller;
			// Disposal resets the count, so an operation still pending then completes without
			// counting down.
			if ((!_disposed || _operationCounter.Positive) && _operationCounter.Decrement()) {
				// Marshal method calls one last time to finish all pending asynchronous callbacks, then wake-up thread and shut it down.
				_signal.Set();
				// Cleared only if no new worker has replaced it in the meantime; this also makes
				// the old worker's loop condition false.
				Interlocked.CompareExchange(ref _marshaller, null, marshaller);
				// A worker calling this on itself must not join itself, which would just wait out
				// the timeout.
				if (marshaller != Thread.CurrentThread)
					JoinMarshaller(marshaller);
			}

			CheckMarshalledException();
		} // OperationCompleted

		/// <summary>
		/// Dispatches an asynchronous message to a synchronization context.
		/// </summary>
		/// <param name="d">The <see cref="T:System.Threading.SendOrPostCallback"/> delegate to call.</param>
		/// <param name="state">The object that is passed to the delegate when it is invoked.</param>
		/// <seealso cref="System.Threading.SynchronizationContext.Post"/>
		public override void Post(SendOrPostCallback d, object state) {
			if (d == null)
				throw new ArgumentNullException("d");

			Enqueue(d, state);
		} // Post

		/// <summary>
		/// Queues the callback for the worker and tells whether it was queued.
		/// </summary>
		bool Enqueue(SendOrPostCallback d, object state) {
			CheckMarshalledException();

			lock (_queue) {
				// When no operation has started, the callback is not queued: Post drops it
				// silently, Send runs it itself.
				if (!_operationCounter.Positive)
					return false;
				_queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
				_signal.Set();
				return true;
			}
		} // Enqueue

		/// <summary>
		/// Dispatches a synchronous message and blocks while the delegate is executing.
		/// </summary>
		/// <param name="d">The delegate to execute.</param>
		/// <param name="state">The object that is passed to the delegate when it is invoked.</param>
		/// <exception cref="TargetInvocationException"/>
		/// <seealso cref="System.Threading.SynchronizationContext.Send"/>
		public override void Send(SendOrPostCallback d, object state) {
			if (d == null)
				throw new ArgumentNullException("d");

			Exception failure = null;
			// On the worker thread, or on a replaced one still running callbacks under the lock,
			// the delegate is run inline; queuing it and waiting would deadlock.
			if (Thread.CurrentThread == _marshaller || Monitor.IsEntered(_processLock)) {
				try {
					d(state);
				} catch (Exception ex) {
					failure = ex;
				}

			} else {
				using (var completed = new ManualResetEvent(false)) {
					SendOrPostCallback callback =
						s => {
							try {
								d(s);
							} catch (Exception ex) {
								// The exception is carried back to the caller here and is not
								// stored as the context's marshalled exception.
								failure = ex;
							}

							completed.Set();
						};
					// Without a started operation there is no worker to run the callback, so it
					// runs here on the calling thread.
					if (!Enqueue(callback, state))
						callback(state);
					completed.WaitOne();
				}
			}
			if (failure != null)
				throw new TargetInvocationException(failure);
		}
	} // SimpleSynchronizationContext
}
