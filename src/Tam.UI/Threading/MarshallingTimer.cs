namespace Melbenex.Threading {
	using System;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;
	using System.Threading;

	/// <summary>
	/// A timer that does its work on a pool thread and reports the completion on the thread of a
	/// marshalling object, typically the control that shows the result.
	/// </summary>
	/// <remarks>
	/// Each tick raises <see cref="DoWork"/> on a pool thread and then <see cref="RunWorkerCompleted"/>
	/// through <see cref="Marshal"/> (or on the pool thread when no marshalling object is set). A tick
	/// that comes while the previous one has not completed yet is skipped, so slow work never piles up.
	/// </remarks>
	public sealed class MarshallingTimer : Component {
		readonly Timer _timer;
		readonly object _lock = new object();
		int _busy;
		bool _disposed;

		/// <summary>
		/// Initializes a new, stopped instance of the <see cref="MarshallingTimer"/> class.
		/// </summary>
		public MarshallingTimer() {
			_timer = new Timer(OnTimer, null, Timeout.Infinite, Timeout.Infinite);
		}

		/// <summary>
		/// Initializes a new, stopped instance of the <see cref="MarshallingTimer"/> class.
		/// </summary>
		/// <param name="container">The new instance will be added to this container.</param>
		public MarshallingTimer(IContainer container) : this() {
			container?.Add(this);
		}

		/// <summary>
		/// Gets the period by which views refresh their values by default.
		/// </summary>
		public static TimeSpan DefaultRefreshPeriod => Melbenex.Tam.UI.Properties.Settings.Instance.RefreshPeriod;

		/// <summary>
		/// Occurs on a pool thread when the timer elapsed.
		/// </summary>
		[Category("Behavior")]
		[Description("Occurs on a pool thread when the timer elapsed.")]
		public event EventHandler DoWork;

		/// <summary>
		/// Occurs on the thread of <see cref="Marshal"/> after <see cref="DoWork"/> is done.
		/// </summary>
		[Category("Behavior")]
		[Description("Occurs on the thread of the marshalling object after the work is done.")]
		public event EventHandler RunWorkerCompleted;

		/// <summary>
		/// Gets or sets the object that marshals <see cref="RunWorkerCompleted"/>; or <see langword="null"/>
		/// to raise it on the pool thread.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(null)]
		[Description("The object that marshals the completion event.")]
		public ISynchronizeInvoke Marshal { get; set; }

		/// <summary>
		/// Changes the start time and the period of the timer.
		/// </summary>
		/// <param name="dueTime">Milliseconds until the first tick; <see cref="Timeout.Infinite"/> stops the timer.</param>
		/// <param name="period">Milliseconds between ticks; <see cref="Timeout.Infinite"/> for a single tick.</param>
		public void Change(int dueTime, int period) {
			lock (_lock) {
				if (!_disposed) {
					_timer.Change(dueTime, period);
				}
			}
		}

		/// <summary>
		/// Changes the start time and the period of the timer.
		/// </summary>
		/// <param name="dueTime">Time until the first tick; <see cref="Timeout.InfiniteTimeSpan"/> stops the timer.</param>
		/// <param name="period">Time between ticks; <see cref="Timeout.InfiniteTimeSpan"/> for a single tick.</param>
		public void Change(TimeSpan dueTime, TimeSpan period) {
			lock (_lock) {
				if (!_disposed) {
					_timer.Change(dueTime, period);
				}
			}
		}

		void OnTimer(object state) {
			if (_disposed || Interlocked.Exchange(ref _busy, 1) != 0) {
				return;
			}
			try {
				DoWork?.Invoke(this, EventArgs.Empty);
			} catch (Exception failure) {
				Interlocked.Exchange(ref _busy, 0);
				// The failure is raised again on the marshalling thread, where the application
				// reports it, rather than ending the process from the pool thread.
				if (!TryMarshal(new Action(ExceptionDispatchInfo.Capture(failure).Throw))) {
					throw;
				}
				return;
			}
			if (!TryMarshal(new Action(Complete))) {
				Complete();
			}
		}

		void Complete() {
			try {
				if (!_disposed) {
					RunWorkerCompleted?.Invoke(this, EventArgs.Empty);
				}
			} finally {
				Interlocked.Exchange(ref _busy, 0);
			}
		}

		/// <summary>
		/// Posts the action to <see cref="Marshal"/>; <see langword="false"/> if there is none.
		/// </summary>
		bool TryMarshal(Action action) {
			var marshal = Marshal;
			if (marshal == null) {
				return false;
			}
			try {
				marshal.BeginInvoke(action, null);
			} catch (InvalidOperationException) {
				// The control has no handle (anymore); the result has no view to go to.
				Interlocked.Exchange(ref _busy, 0);
			}
			return true;
		}

		/// <summary>
		/// Stops the timer and releases it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				lock (_lock) {
					if (!_disposed) {
						_disposed = true;
						_timer.Dispose();
					}
				}
			}
			base.Dispose(disposing);
		}
	}
}
