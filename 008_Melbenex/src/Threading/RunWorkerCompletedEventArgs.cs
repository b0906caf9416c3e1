using System;

namespace Melbenex.Threading {
    /// <summary>
    /// Notifies of task completion.
    /// Intended to be passed to completion event handlers.
    /// </summary>
    /// <seealso cref="IBackgroundOperation.Completed"/>
    /// <seealso cref="BackgroundOperation.StartAsync(SynchronizationContext)"/>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [Obsolete]
    public class RunWorkerCompletedEventArgs : EventArgs {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunWorkerCompletedEventArgs"/> class.
        /// </summary>
        /// <param name="result">
        /// A return value designating the result of the operation.
        /// </param>
        /// <param name="error">
        /// An exception that designates the error that occurred while the task was executing.
        /// <see langword="null"/> indicates if no error has occurred.
        /// </param>
        /// <param name="cancelled">
        /// <see langword="true"/> if the task was cancelled;
        /// <see langword="false"/> if it was completed.
        /// </param>
        public RunWorkerCompletedEventArgs(object result, Exception error, bool cancelled) {
            // Stores the values only; a completion can report both an error and cancellation.
            Result = result;
            Cancelled = cancelled;
            Error = error;
        }

        /// <summary>
        /// A return value designating the result of the operation.
        /// </summary>
        public object Result { get; private set; }

        /// <summary>
        /// <see langword="true"/> if the task was cancelled;
        /// <see langword="false"/> if it was completed.
        /// </summary>
        public bool Cancelled { get; private set; }

        /// <summary>
        /// An exception that designates the error that occurred while the task was executing.
        /// <see langword="null"/> indicates if no error has occurred.
        /// </summary>
        public Exception Error { get; private set; }
    }
}
