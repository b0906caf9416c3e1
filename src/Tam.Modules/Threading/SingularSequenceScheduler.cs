using System;
using System.Collections.Generic;
using System.Threading;

namespace Melbenex.Threading {
    /// <summary>
    /// This scheduler executes tasks in a thread pool grouped in <see cref="TaskSequence"/>s.
    /// Only one sequence is executed at a time.
    /// </summary>
    /// <remarks>
    /// Callbacks are executed within a thread pool and may thus be unreliable.
    /// </remarks>
    internal sealed class SingularSequenceScheduler {
        readonly WaitCallback _starter;
        /// <summary>
        /// Non-null while a sequence runs. Its identity tells whether a continuation still belongs
        /// to the current sequence.
        /// </summary>
        IEnumerator<AsyncTask> _taskEnumerator;
        readonly object _gate = new object();

        public SingularSequenceScheduler() {
            _starter = Start;
        }

        public bool IsBusy {
            get {
                // The barrier makes the read see an enumerator set or cleared on another thread.
                Thread.MemoryBarrier();
                return _taskEnumerator != null;
            }
        }

        void PrepareExecution(IEnumerator<AsyncTask> taskEnumerator, Action<bool, Exception> continuation) {
            if (continuation == null)
                throw new ArgumentNullException(nameof(continuation));

            // Replaces any running sequence; the old one sees a different enumerator at its next
            // step and ends as canceled.
            _taskEnumerator = taskEnumerator ?? throw new ArgumentNullException(nameof(taskEnumerator));
            Thread.MemoryBarrier();
        }

        void Continue(IEnumerator<AsyncTask> taskEnumerator, Action<bool, Exception> continuation, bool doContinue, Exception ex) {
            Thread.MemoryBarrier();

            bool end;
            bool canceled;

            // A continuation from a superseded sequence must not advance or finish the newer one.
            bool sameEnumerator = taskEnumerator == _taskEnumerator;
            // A task failure ends the sequence as not canceled, with the exception passed on.
            if (ex != null) {
                end = true;
                canceled = false;
            }
            else if (doContinue && sameEnumerator && taskEnumerator.MoveNext()) {
                canceled = false;
                AsyncTask task = taskEnumerator.Current;
                // A null entry in the enumeration ends the sequence with an ArgumentException
                // instead of a NullReferenceException.
                if (task == null) {
                    end = true;
                    ex = new ArgumentException("Task not instantiated.", nameof(taskEnumerator));
                }
                else {
                    end = false;
                    lock (_gate)
                        task.Start(Continue(taskEnumerator, continuation));
                }
            }
            else {
                end = true;
                // Running out of tasks is a normal end; a false continue flag or a replaced
                // enumerator counts as canceled.
                canceled = !doContinue || !sameEnumerator;
            }

            if (end) {
                // Clears the field only if it still holds this sequence's enumerator, so a newer
                // sequence stays registered.
                Interlocked.CompareExchange(ref _taskEnumerator, null, taskEnumerator);
                continuation(canceled, ex);
            }
        }

        Action<bool, Exception> Continue(IEnumerator<AsyncTask> taskEnumerator, Action<bool, Exception> continuation) {
            return (doContinue, ex) => Continue(taskEnumerator, continuation, doContinue, ex);
        }

        void Start(object continuatorPair) {
            KeyValuePair<IEnumerator<AsyncTask>, Action<bool, Exception>> pair = (KeyValuePair<IEnumerator<AsyncTask>, Action<bool, Exception>>)continuatorPair;
            // already running on a thread pool thread
            Continue(pair.Key, pair.Value, true, null);
        }

        /// <summary>
        /// Begin to execute the <paramref name="taskEnumerator"/> and call <paramref name="continuation"/>
        /// thereafter in the thread pool.
        /// </summary>
        /// <param name="taskEnumerator">
        /// The enumerator of tasks to begin if the scheduler is currently not busy with a prior sequence of tasks.
        /// </param>
        /// <param name="continuation">
        /// A callback executed after completion of all tasks. True in case the sequence had been canceled,
        /// otherwise false. The exception is passed in case a task failed.
        /// </param>
        public void Post(IEnumerator<AsyncTask> taskEnumerator, Action<bool, Exception> continuation) {
            PrepareExecution(taskEnumerator, continuation);
            // The first task starts on a pool thread, so Post returns at once.
            ThreadPool.QueueUserWorkItem(_starter, new KeyValuePair<IEnumerator<AsyncTask>, Action<bool, Exception>>(taskEnumerator, continuation));
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "Start", Justification = "False positive")]
        public void Queue(IEnumerator<AsyncTask> taskEnumerator, Action<bool, Exception> continuation) {
            PrepareExecution(taskEnumerator, continuation);
            // Unlike Post, the first task starts on the calling thread.
            Continue(taskEnumerator, continuation, true, null);
        }

        public bool Queue(IEnumerator<AsyncTask> taskEnumerator, Int32 millisecondsTimeout) {
            if (taskEnumerator == null)
                throw new ArgumentNullException(nameof(taskEnumerator));

            bool result = false;
            Exception failure = null;
            AutoResetEvent completed = new AutoResetEvent(false);
            try {
                Queue(taskEnumerator, (canceled, ex) => {
                    result = !canceled;
                    failure = ex;
                    // The lock together with the IsClosed check stops Set being called on a handle
                    // that the finally block has already closed after a timeout.
                    lock (completed) {
                        if (!completed.SafeWaitHandle.IsClosed)
                            completed.Set();
                    }
                });

                // After a timeout the sequence keeps running; only the wait ends.
                if (!completed.WaitOne(millisecondsTimeout))
                    throw new TimeoutException("Sequence not executed after " + millisecondsTimeout + "ms.");
            }
            finally {
                lock (completed)
                    completed.Close();
            }

            // A task failure is rethrown on the waiting thread, which replaces its stack trace.
            if (failure != null)
                throw failure;

            return result;
        }

        public bool Queue(IEnumerator<AsyncTask> taskEnumerator) {
            // -1 waits without a time limit.
            return Queue(taskEnumerator, -1);
        }
    }
}
