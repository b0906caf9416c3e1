/*
 * Lets one operation run at a time: Start marks it busy and returns a handle whose Dispose ends
 * it, and Join waits until then. Every Start returns the same handle object.
 */
using System;
using System.Threading;

namespace Melbenex.Threading {

	/// <summary>
	/// Hard-coded for actions that don't need parameters.
	/// </summary>
	sealed class Performer : IDisposable {
		private readonly Task _task;
		private bool _isBusy;
		/// <summary>
		/// The event starts signaled, so Join returns at once before any Start.
		/// </summary>
		private readonly ManualResetEvent _completed = new ManualResetEvent(true);

		public Performer() => _task = new Task(this);

		public void Dispose() {
			// A second Dispose is skipped once the event is closed.
			if (!_completed.SafeWaitHandle.IsClosed) {
				Join();
				_completed.Close();
				Thread.Sleep(0); // Give the dispose a chance
			}
		}

		public void Join() {
			Thread.MemoryBarrier();
			_completed.WaitOne();
		}

		public IDisposable Start() {
			Thread.MemoryBarrier();
			if (_isBusy) {
				throw new InvalidOperationException("An operation is already ongoing.");
			}
			_isBusy = true;
			Thread.MemoryBarrier();
			_completed.Reset();

			return _task;
		}

		private sealed class Task : IDisposable {
			private readonly Performer _performer;

			public Task(Performer performer) => _performer = performer;

			public void Dispose() {
				_performer._isBusy = false;
				_performer._completed.Set();
			}
		}
	}
}
