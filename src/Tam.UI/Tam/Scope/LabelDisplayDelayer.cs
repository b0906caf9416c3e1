using System;
using System.Threading;
using System.Windows.Forms;

namespace Melbenex.Tam.Scope
{
	/// <summary>
	/// Keeps the cursor value label visible until <see cref="DELAY"/> milliseconds have passed without further mouse motion.
	/// </summary>
	internal sealed class LabelDisplayDelayer : IDisposable
	{
		/// <summary>
		/// Requested delay.
		/// </summary>
		public const int DELAY = 500; // ms ... enough to get the X right and see the cursor

		private readonly Cursor _cursor;
		private bool _delaying;
		private volatile bool _waitMore;
		private SynchronizationContext _uiContext;

		/// <summary>
		/// Saves disposed state
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Event that allows to suspend the thread until <see cref="DELAY"/> or mouse motion.
		/// </summary>
		private readonly AutoResetEvent _resetEvent = new AutoResetEvent(false);

		/// <summary>
		/// Initializes a new instance of <see cref="LabelDisplayDelayer"/>.
		/// </summary>
		public LabelDisplayDelayer(Cursor cursor)
		{
			_cursor = cursor ?? throw new ArgumentNullException(nameof(cursor));
		}

		/// <summary>
		/// Releases the resources of the <see cref="_resetEvent"/>.
		/// </summary>
		public void Dispose()
		{
			if (!_disposed)
			{
				_disposed = true;
				_resetEvent.Close();
			}
		}

		/// <summary>
		/// Hides the label when the thread is finished.
		/// </summary>
		private void OnWaitAfterYDraggedCompleted(IAsyncResult asyncResult)
		{
			// Runs on the thread-pool thread of the delegate call, not on the UI thread.
			SynchronizationContext context = _uiContext;
			if (context != null)
			{
				context.Post(HideLabel, null);
			}
			else
			{
				HideLabel(null);
			}
		}

		private void HideLabel(object state)
		{
			_cursor.LabelVisible = false;
			_delaying = false;
		}

		/// <summary>
		/// Waits until <see cref="DELAY"/> has passed without a further y-dragged event.
		/// </summary>
		private void WaitAfterYDragged()
		{
			// Each new mouse motion sets _waitMore and signals the event, so the wait starts over;
			// the label hides only after 500 ms with no motion.
			do
			{
				_waitMore = false;
				_resetEvent.WaitOne(DELAY);
			}
			while (_waitMore);
		}

		/// <summary>
		/// Displays the label and hides it again once the mouse hasn't been moved for <see cref="DELAY"/>.
		/// </summary>
		public void DisplayLabel()
		{
			_cursor.LabelVisible = true;
			if (!_delaying)
			{
				_delaying = true;
				_uiContext = SynchronizationContext.Current;
				// Clears any signal left from an earlier round so the first wait runs the full
				// delay.
				_resetEvent.Reset();
				// Waits on a thread-pool thread so the UI thread stays free while the label is
				// shown.
				new MethodInvoker(WaitAfterYDragged).BeginInvoke(OnWaitAfterYDraggedCompleted, null);
			}
			else
			{
				// Set before the event is signalled, so the waiting loop sees it when it wakes and
				// waits again.
				_waitMore = true;
				_resetEvent.Set();
			}
		}
	}
}
