using System;

namespace Melbenex.Threading {
    /// <summary>
    /// Notifies of task progress.
    /// Intended to be passed to progress event handlers.
    /// </summary>
    /// <seealso cref="IBackgroundOperation.ProgressChanged"/>
    /// <seealso cref="BackgroundOperation.StartAsync(SynchronizationContext)"/>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [Obsolete]
    public class ProgressChangedEventArgs : EventArgs {
        /// <summary>
        /// The percentage is stored unchecked, so values outside 0 to 100 are kept as given.
        /// </summary>
        public ProgressChangedEventArgs(int progressPercentage, object userState) {
            ProgressPercentage = progressPercentage;
            UserState = userState;
        }

        /// <summary>
        /// The progress of the task, e.g. completed percentage.
        /// </summary>
        public int ProgressPercentage { get; private set; }

        /// <summary>
        /// User state, similar to the one in <see cref="BackgroundWorker.ProgressChanged">BackgroundWorker.ProgressChanged</see>.
        /// </summary>
        public object UserState { get; private set; }
    }
}
