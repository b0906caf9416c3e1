/*
 * Adds a time limit to an awaited task. Whichever of the task and a delay finishes first decides
 * between returning the task's outcome and throwing TimeoutException.
 */
using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Melbenex.Threading {
    static class ParallelExtensions {
        public static async Task<TResult> TimeoutAfter<TResult>(this Task<TResult> task, TimeSpan timeout) {
            using (var timeoutCancellationTokenSource = new CancellationTokenSource()) {
                var completedTask = await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token)).ConfigureAwait(false);
                if (completedTask == task) {
                    // Cancels the pending delay so its timer doesn't keep running.
                    timeoutCancellationTokenSource.Cancel();
                    return await task.ConfigureAwait(false);  // Very important in order to propagate exceptions
                } else {
                    // The original task is not cancelled and keeps running; its later result or
                    // exception goes unobserved here.
                    throw new TimeoutException("The operation has timed out.");
                }
            }
        }

        /// <summary>
        /// Same as the generic overload, for a task without a result.
        /// </summary>
        public static async Task TimeoutAfter(this Task task, TimeSpan timeout) {
            using (var timeoutCancellationTokenSource = new CancellationTokenSource()) {
                var completedTask = await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token)).ConfigureAwait(false);
                if (completedTask == task) {
                    timeoutCancellationTokenSource.Cancel();
                    await task.ConfigureAwait(false);  // Very important in order to propagate exceptions
                } else {
                    throw new TimeoutException("The operation has timed out.");
                }
            }
        }
    }
}
