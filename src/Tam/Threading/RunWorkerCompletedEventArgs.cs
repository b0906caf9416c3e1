using System;
using System.ComponentModel;

namespace Melbenex.Threading {

	/// <summary>
	/// Class for compatibility to BackgroundWorker.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete]
	public class RunWorkerCompletedEventArgs : EventArgs {
		/// <summary>
		/// Initializes new instance of <see cref="RunWorkerCompletedEventArgs"/>.
		/// </summary>
		/// <param name="result">Return value.</param>
		/// <param name="error">Exception if operation did fail.</param>
		/// <param name="cancelled">Indicates whether operation was canceled.</param>
		public RunWorkerCompletedEventArgs(object result, Exception error, bool cancelled) {
		}

		/// <summary>
		/// Return value.
		/// </summary>
		public object Result { get { return null; } }

		/// <summary>
		/// Indicate if operation was canceled.
		/// </summary>
		public bool Cancelled { get { return false; } }

		/// <summary>
		/// Indicate if operation failed and why.
		/// </summary>
		public Exception Error { get { return null; } }
	}
}
