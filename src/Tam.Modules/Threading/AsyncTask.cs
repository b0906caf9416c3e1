using System;

namespace Melbenex.Threading {
    /// <summary>
    /// Represents a generic asynchronous function call to be continued thereafter.
    /// </summary>
    internal abstract class AsyncTask {
        /// <summary>
        /// Implement this method as needed.
        /// Run the whole task and call <paramref name="continuation"/> with a value indicating whether the task
        /// should be continued and an exception if the task failed otherwise.
        /// The <paramref name="continuation"/> must not be executed in the thread that calls <see cref="Start"/>.
        /// Since the sequence of tasks entails the <paramref name="continuation"/> the call must not block for a long time.
        /// </summary>
        /// <param name="continuation">
        /// The continuation callback. Its first parameter is true if the next task should be executed.
        /// The second parameter indicates whether the task was successful.
        /// </param>
        protected abstract void Run(Action<bool, Exception> continuation);

        /// <summary>
        /// Start the task and run the <paramref name="continuation"/> after completion.
        /// </summary>
        /// <param name="continuation">
        /// The value passed is true if the next task should be executed.
        /// Otherwise, even the next task had been queued, execution of subsequent tasks is aborted and treated connected.
        /// </param>
        public void Start(Action<bool, Exception> continuation) {
            // Checked here so that every Run override can rely on a non-null continuation.
            if (continuation == null)
                throw new ArgumentNullException(nameof(continuation));

            Run(continuation);
        }
    }

    /// <summary>
    /// Represents a taks that executes an <see cref="Action"/> and continues when the action is executed.
    /// </summary>
    internal sealed class ActionTask : AsyncTask {
        readonly Action _action;

        public ActionTask(Action action) {
            _action = action;
        }

        protected override void Run(Action<bool, Exception> continuation) {
            Exception ex = null;

            try {
                // Runs synchronously on the caller's thread; only the continuation is moved off
                // it.
                _action();
            }
            catch (Exception e) {
                // A failing action is reported through the continuation and not thrown, so the
                // sequence can end with the error.
                ex = e;
            }

            // Queuing to the thread pool keeps the continuation off the thread that called Start,
            // as AsyncTask requires. The sequence always continues, with ex null on success.
            System.Threading.ThreadPool.QueueUserWorkItem(ex0 => continuation(true, (Exception)ex0), ex);
        }
    }

    /// <summary>
    /// Represents a pause. The sequence waits for some time to elapse before it continues.
    /// </summary>
    /// <remarks>
    /// The duration can be adjusted later but before the task has been enqueued only.
    /// </remarks>
    internal sealed class PauseTask : AsyncTask {
        /// <summary>
        /// Duration is in milliseconds, as passed to Timer.Change.
        /// </summary>
        public PauseTask(int duration) {
            Duration = duration;
        }

        public int Duration { get; set; }

        protected override void Run(Action<bool, Exception> continuation) {
            System.Threading.Timer timer = null;
            // The timer is created stopped (due time -1) so that the variable is assigned before
            // the callback can read it to dispose itself.
            timer = new System.Threading.Timer(_ => {
                timer.Dispose();
                continuation(true, null);
            }, null, -1, -1);

            // A period of -1 makes the timer fire once. Duration is read only now, so changes made
            // before Start take effect.
            timer.Change(Duration, -1);
        }
    }
}
