using System;
using System.Globalization;
using System.Threading;
using Melbenex.Kithara.Base;
using static Melbenex.Kithara.Base.NativeMethods;

namespace Melbenex.Kithara.Handling {
	/// <summary>
	/// The <see cref="KitharaEvent"/> class implements a simple event handler.
	/// </summary>
	/// <remarks>
	///	<para>Object lifetime: This object accesses an object in kernel space. After its disposal, the kernel object must not no longer be accessed.
	/// To prevent that, the object must survive until its disposal. When it is no longer referenced after the last call to one of its functions,
	/// the garbage collector may dispose it and thus render accesses to it impossible while the native object might still be in use by the code in your method.
	/// In order to prevent this from happening, the object stays referenced through the call with <see cref="GC.KeepAlive(Object)"/> to prevent the garbage collector
	/// from disposing the object while your method still needs it.
	/// </para>
	/// </remarks>
	public class KitharaEvent : IDisposable {
		/// <summary>
		/// The default start timeout for the signalization thread.
		/// </summary>
		public const uint DEFAULT_START_TIMEOUT = 10000000;

		/// <summary>
		/// The default stop timeout for the signalization thread.
		/// </summary>
		public const uint DEFAULT_STOP_TIMEOUT = 10000000;

		/// <summary>
		/// Signalization thread timeout while waiting for a thread's start or its end.
		/// </summary>
		public const int THREAD_WAIT_TIMEOUT = 300;

		/// <summary>
		///	Minimum priority
		/// </summary>
		/// <remarks>
		///	Note that in kernel mode, threads executing with priority below 24 are executed ad the same priority level - 24.
		///	Therefore priority levels 1 - 23 of this library are all executed at the same priority level in kernel mode.
		/// </remarks>
		public const uint MIN_THREAD_PRIORITY = 1;

		/// <summary>
		///	Maximum priority
		/// </summary>
		public const uint MAX_THREAD_PRIORITY = 31;

		/// <summary>
		/// Only the listener thread sets _runThread to true; Stop clears it, and EventThread clears
		/// it on any error.
		/// </summary>
		Thread _thread;
		bool _runThread;

		IntPtr _threadStartedEvent;
		IntPtr _signalizationEvent;

		bool _disposed;

		/// <summary>
		/// Gets or sets the call's time limit for a signalization thread's start.
		/// </summary>
		public uint StartTimeout { get; set; } = DEFAULT_START_TIMEOUT;

		/// <summary>
		/// Gets or sets the call's time limit for a signalization thread's reception of a stop signal.
		/// </summary>
		public uint StopTimeout { get; set; } = DEFAULT_STOP_TIMEOUT;

		/// <summary>
		/// Informs subscribers of receipt of the event signal.
		/// </summary>
		public event KitharaEventHandler SignalOccurred;

		/// <summary>
		/// Informs subscribers of receipt of an error.
		/// </summary>
		public event KitharaEventHandler ErrorOccurred;

		/// <summary>
		/// Initializes a new instance of the <see cref="KitharaEvent"/> class.
		/// </summary>
		/// <param name="driver">The driver providing the driver to sleep on, wait for and wake up a thread</param>
		/// <exception cref="ArgumentNullException">If the provided driver object was invalid</exception>
		/// <exception cref="KitharaException">An error occurred while creating an event object.</exception>
		public KitharaEvent(KitharaDriver driver) {
			// The driver must be set before CreateEvents, because its error messages read
			// Driver.LanguageId.
			Driver = driver ?? throw new ArgumentNullException(nameof(driver), "You must provide a KitharaDriver instance when calling this method.");
			CreateEvents();
		}

		/// <summary>
		///	The garbage collector calls this method at some point after there no longer any valid reference to this manager.
		/// </summary>
		~KitharaEvent() {
			Dispose(false);
		}

		/// <summary>
		/// Releases the resources used by this <see cref="KitharaEvent"/>.
		/// </summary>
		public void Dispose() {
			// call the virtual dispose method
			Dispose(true);

			// now tell the GC not to finalize this object since we've already freed the unmanaged resources associated with this object		
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the event signalization thread's resources.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (!_disposed) {
				_disposed = true; // if Dispose is called again, we return at once.

				// Stop is only attempted on an explicit Dispose; from the finalizer the thread and
				// handlers may already be gone.
				if (disposing && ListenerState == KitharaEventListenerState.Running) {
					try {
						Stop();
					} catch (KitharaException exception) {
						// Failures here are logged so that both event handles are still closed.
						Melbenex.Diagnostics.Log.Complain(exception);
					}
				}

				var res = KS_closeEvent(_threadStartedEvent);
				if (res != ErrorCode.Ok) {
					Melbenex.Diagnostics.Log.Complain(new KitharaException(res, "KS_closeEvent", Driver.LanguageId, "Could not close \"thread started\" event."));
				}

				res = KS_closeEvent(_signalizationEvent);
				if (res != ErrorCode.Ok) {
					Melbenex.Diagnostics.Log.Complain(new KitharaException(res, "KS_closeEvent", Driver.LanguageId, "Could not close \"thread signalization\" event."));
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		///	Checks event signals from driver.
		/// </summary>
		private void EventThread() {
			// The priority is set from the thread itself before it reports readiness, so Start
			// only returns Running once the priority is in effect.
			var res = KS_setThreadPrio(ThreadPriority);
			if (res != ErrorCode.Ok) {
				// Returning without setting the started event leaves Start waiting until
				// StartTimeout runs out, at which point it throws.
				_runThread = false;
				ListenerState = KitharaEventListenerState.Error;
				ErrorOccurred?.Invoke(this, new KitharaEventArgs(new KitharaException(res, nameof(KS_setThreadPrio), Driver.LanguageId, string.Format(CultureInfo.InvariantCulture, "Error while setting thread priority to {0}", ThreadPriority))));
				return;
			}

			// Must be true before the started event is set; otherwise Stop could clear it first
			// and the loop would then turn it back on.
			_runThread = true;
			res = KS_setEvent(_threadStartedEvent);
			if (res != ErrorCode.Ok) {
				_runThread = false;
				ListenerState = KitharaEventListenerState.Error;
				ErrorOccurred?.Invoke(this, new KitharaEventArgs(new KitharaException(res, nameof(KS_setEvent), Driver.LanguageId, "Error while setting \"thread started\" event.")));
				return;
			}

			while (_runThread) {
				// Any result other than Ok ends the thread, including a wait that reaches
				// SignalizationEventTimeout.
				res = KS_waitForEvent(_signalizationEvent, 0, SignalizationEventTimeout);
				if (res != ErrorCode.Ok) {
					_runThread = false;
					ListenerState = KitharaEventListenerState.Error;
					ErrorOccurred?.Invoke(this, new KitharaEventArgs(new KitharaException(res, nameof(KS_waitForEvent), Driver.LanguageId, "Error while waiting for the \"thread signalization\" event.")));
				}

				// The handler is copied to a local so that a subscriber removing itself between
				// the check and the call cannot cause a null invocation.
				var evHandler = SignalOccurred;
				// Checking _runThread again skips the handler for the wake-up that Stop sends and
				// for a wait that failed.
				if (_runThread && evHandler != null)
					evHandler(this, KitharaEventArgs.Empty);
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Gets the event signalization thread's priority.
		/// </summary>
		public uint ThreadPriority { get; private set; }

		/// <summary>
		/// Gets the event signalization thread's state.
		/// </summary>
		public KitharaEventListenerState ListenerState { get; private set; }

		/// <summary>
		/// Gets or sets the event signalization thread's signalization event's maximum time to be waited for.
		/// </summary>
		public uint SignalizationEventTimeout { get; set; }

		/// <summary>
		/// Gets this event thread's event signalization event.
		/// </summary>
		public IntPtr Handle => _signalizationEvent;

		/// <summary>
		///	Gets the driver for the signalization.
		/// </summary>
		protected KitharaDriver Driver { get; }

		/// <summary>
		/// Gets this event handler's event signalization event.
		/// </summary>
		protected IntPtr SignalizationEvent => _signalizationEvent;

		/// <summary>
		///	Creates the event objects for thread start and event signalization.
		/// </summary>
		private void CreateEvents() {
			// thread start event
			var res = KS_createEvent(out _threadStartedEvent, Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture), 0);
			if (res != ErrorCode.Ok) {
				throw new KitharaException(res, "KS_createEvent", Driver.LanguageId, "Error while creating \"thread started\" event.");
			}

			// signalization event
			res = KS_createEvent(out _signalizationEvent, Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture), 0);
			// If this fails, the first event stays open; the finalizer closes it later.
			if (res != ErrorCode.Ok) {
				throw new KitharaException(res, "KS_createEvent", Driver.LanguageId, "Error while creating \"thread signalization\" event.");
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Starts the event signalization thread and sets the thread's priority and event signalization event timeout.
		/// </summary>
		/// <param name="threadPriority">new priority</param>
		/// <param name="signalizationEventTimeout">new timeout</param>
		/// <returns>new state</returns>
		public KitharaEventListenerState Start(uint threadPriority, uint signalizationEventTimeout) {
			if (ListenerState != KitharaEventListenerState.Stopped) {
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Can't start event listener while in state {0}", ListenerState.ToString()));
			}

			// Allowed range is 1 to 31.
			if (threadPriority < MIN_THREAD_PRIORITY || threadPriority > MAX_THREAD_PRIORITY) {
				throw new ArgumentOutOfRangeException(nameof(threadPriority), threadPriority, string.Format(CultureInfo.InvariantCulture, "Thread priority must be between {0} and {1}.", MIN_THREAD_PRIORITY, MAX_THREAD_PRIORITY));
			}
			ThreadPriority = threadPriority;

			SignalizationEventTimeout = signalizationEventTimeout;

			// Set before the thread starts, so a second Start call during startup is rejected.
			ListenerState = KitharaEventListenerState.Starting;

			_thread = new Thread(EventThread) { IsBackground = true, Name = "Kithara Event Handler" };
			_thread.Start();

			// Blocks until EventThread has set its priority and signalled, or until StartTimeout
			// expires.
			var res = KS_waitForEvent(_threadStartedEvent, 0, StartTimeout);
			if (res != ErrorCode.Ok) {
				ListenerState = KitharaEventListenerState.Error;
				throw new KitharaException(res, "KsS_waitForEvent", Driver.LanguageId, "Error while waiting for the signalization thread to start.");
			}

			ListenerState = KitharaEventListenerState.Running;

			GC.KeepAlive(this);
			return ListenerState;
		}

		/// <summary>
		/// Stops the event signalization thread.
		/// </summary>
		public KitharaEventListenerState Stop() {
			if (ListenerState != KitharaEventListenerState.Running) {
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Can't stop event listener while in state {0}", ListenerState.ToString()));
			}

			ListenerState = KitharaEventListenerState.Stopping;
			// Cleared before the event is signalled, so the woken thread sees the flag and leaves
			// its loop without calling SignalOccurred.
			_runThread = false;

			// Wakes the thread from KS_waitForEvent so it need not wait for the timeout.
			var res = KS_setEvent(_signalizationEvent);
			if (res != ErrorCode.Ok) {
				ListenerState = KitharaEventListenerState.Error;
				throw new KitharaException(res, "KS_setEvent", Driver.LanguageId, "Error while stopping the signalization thread.");
			}

			// The thread gets at most 300 ms to finish; if it is still running, the state becomes
			// Error and Start can no longer be called.
			if (_thread.Join(THREAD_WAIT_TIMEOUT)) {
				ListenerState = KitharaEventListenerState.Stopped;
			} else {
				ListenerState = KitharaEventListenerState.Error;
				throw new KitharaException("Timeout while waiting for the signalization thread to stop.");
			}

			ListenerState = KitharaEventListenerState.Stopped;

			GC.KeepAlive(this);
			return ListenerState;
		} 
	} 
}
